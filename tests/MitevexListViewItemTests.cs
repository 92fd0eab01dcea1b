/*
 * Tests the row control by placing rows in a form, raising input through Control's protected On*
 * methods by reflection, and reading its private tooltip field. They check that each picture loads
 * its image, that disposing the form disposes the row and clears the tooltip's site, that clicks
 * only ever check, and that the back colour follows check state and Tag parity. They also check
 * that hovering swaps images and sets a tooltip once until a leave.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using WelveVan;
using Xunit;

public class MitevexListViewItemTests {
    // A host's part: a row with its labels filled and Tag set to its index, in a form.
    static MitevexListViewItem Row(Form form, int index) {
        var row = new MitevexListViewItem { Tag = index };
        row.lbName.Text = "App";
        row.lbVersion.Text = "1.0";
        row.lbSize.Text = "2 MB";
        // All three action pictures are shown so the hover test can reach each of them.
        row.pbInstall.Visible = row.pbExport.Visible = row.pbDel.Visible = true;
        form.Controls.Add(row);
        return row;
    }

    // Raises an event as the user's input would, through the control's own On* method.
    static void Raise(Control control, string onEvent, EventArgs args) {
        // The On* methods are protected, so reflection is the only way in from outside; invoking
        // one runs the handlers attached to that event.
        typeof(Control).GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { args });
    }

    static void Move(Control c) => Raise(c, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0));
    static void Leave(Control c) => Raise(c, "OnMouseLeave", EventArgs.Empty);

    /// <summary>
    /// Reads the private field by its name, so renaming toolTip1 makes this return null and the
    /// casts and calls that follow fail.
    /// </summary>
    static ToolTip TipOf(MitevexListViewItem row) =>
        (ToolTip)typeof(MitevexListViewItem).GetField("toolTip1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(row);

    [Fact]
    public void RowInFormLoadsItsImagesAndReleasesItsTooltip() {
        var form = new Form();
        var row = Row(form, 0);
        Assert.Equal(new Size(40, 40), row.pbItemIcon.InitialImage.Size);
        Assert.Equal(new Size(16, 16), row.pbInstall.BackgroundImage.Size);
        Assert.Equal(new Size(19, 19), row.pbExport.BackgroundImage.Size);
        Assert.Equal(new Size(16, 19), row.pbDel.BackgroundImage.Size);
        var tip = TipOf(row);
        // A non-null site shows the tooltip sits in a container that the form's dispose must
        // reach.
        Assert.NotNull(tip.Site);
        form.Dispose();
        Assert.True(row.IsDisposed);
        Assert.Null(tip.Site);
    }

    [Fact]
    public void ClickOnRowIconNameOrVersionChecksAndNeverUnchecks() {
        using (var form = new Form()) {
            // A fresh row per part keeps an earlier check from carrying into the next case.
            foreach (Func<MitevexListViewItem, Control> part in new Func<MitevexListViewItem, Control>[] {
                r => r, r => r.pbItemIcon, r => r.lbName, r => r.lbVersion }) {
                var row = Row(form, 0);
                Raise(part(row), "OnClick", EventArgs.Empty);
                Assert.True(row.cbSelect.Checked);
                // The second click proves the handler sets Checked to true instead of toggling it.
                Raise(part(row), "OnClick", EventArgs.Empty);
                Assert.True(row.cbSelect.Checked);
            }
        }
    }

    [Fact]
    public void CheckingHighlightsAndUncheckingRestoresTheStripeByTagParity() {
        using (var form = new Form()) {
            // Tags 2 and 3 pick one row of each stripe parity.
            var even = Row(form, 2);
            var odd = Row(form, 3);
            foreach (var row in new[] { even, odd }) {
                row.cbSelect.Checked = true;
                Assert.Equal(Color.FromArgb(175, 201, 205), row.BackColor);
                row.cbSelect.Checked = false;
            }
            // Unchecking restores the even Tag's light stripe and leaves the odd one transparent.
            Assert.Equal(Color.FromArgb(218, 230, 232), even.BackColor);
            Assert.Equal(Color.Transparent, odd.BackColor);
        }
    }

    [Fact]
    public void HoverSwapsTheImageAndSetsTheTooltipOnceUntilALeave() {
        using (var form = new Form()) {
            var row = Row(form, 0);
            var tip = TipOf(row);
            var installImage = row.pbInstall.BackgroundImage;
            Move(row.pbInstall);
            Assert.NotSame(installImage, row.pbInstall.BackgroundImage);
            Assert.Equal("安装应用", tip.GetToolTip(row.pbInstall));
            Move(row.pbExport);
            // With no leave since the install hover, export's tip text stays empty.
            Assert.Equal("", tip.GetToolTip(row.pbExport));
            var hoverImage = row.pbInstall.BackgroundImage;
            Leave(row.pbInstall);
            // Leaving swaps in a third image, not the one shown while hovering.
            Assert.NotSame(hoverImage, row.pbInstall.BackgroundImage);
            Move(row.pbExport);
            Assert.Equal("导出应用", tip.GetToolTip(row.pbExport));
            Leave(row.pbExport);
            Move(row.pbDel);
            Assert.Equal("卸载应用", tip.GetToolTip(row.pbDel));
            Leave(row.pbDel);
        }
    }
}
