/*
 * Drives the sprite editor's story board control and its windows without a user. It checks edits,
 * validation, paging, menu state, closing with a failed save, and the colour reset. Private fields
 * are read by name through Field. Buttons are pressed through Click, which calls the protected
 * OnClick because a hidden form takes no real click. Modal message boxes are answered by a form
 * timer, whose ticks still run inside the modal loop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SpriteAnimator.Controls;
using Xunit;

namespace SpriteAnimator.Tests
{
    public class ControlTests
    {
        private static T Field<T>(object p_oOwner, string p_sName)
        {
            // A missing field makes GetField return null, so a renamed control fails the test with
            // an exception rather than a wrong value.
            return (T)p_oOwner.GetType().GetField(p_sName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(p_oOwner);
        }

        /// <summary>
        /// A click on one of the form's buttons, as a hidden form cannot take a real one.
        /// </summary>
        private static void Click(Form p_oForm, string p_sButton)
        {
            // Raises the button's Click event, as a real click would.
            typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Field<Button>(p_oForm, p_sButton), new object[] { EventArgs.Empty });
        }

        [Fact]
        public void StoryBoardAddsRemovesClearsAndReportsChanges()
        {
            usrAnimation oBoard = new usrAnimation();
            int iModified = 0;
            int iSelected = 0;
            oBoard.Modified += (s, e) => iModified++;
            oBoard.SelectedIndexChange += (s, e) => iSelected++;

            // Frame indexes may repeat, and the board keeps them in the order they were added.
            oBoard.Add(2);
            oBoard.Add(0);
            oBoard.Add(2);
            Assert.Equal(new[] { 2, 0, 2 }, oBoard.Animation);
            Assert.True(oBoard.ToSave);
            oBoard.SelectedIndex = 1;
            oBoard.RemoveAt(1);
            Assert.Equal(new[] { 2, 2 }, oBoard.Animation);
            // Removing the selected frame leaves no selection.
            Assert.Equal(-1, oBoard.SelectedIndex);
            // Cleared by hand, so the next assertion shows that Clear marks the board as changed
            // again.
            oBoard.ToSave = false;
            oBoard.Clear();
            Assert.Empty(oBoard.Animation);
            Assert.True(oBoard.ToSave);
            // Five Modified events for three adds, one removal and one clear, and three selection
            // changes in all.
            Assert.Equal(5, iModified);
            Assert.Equal(3, iSelected);
        }

        [Fact]
        public void StoryBoardVerifyRefusesWhatCannotBeSaved()
        {
            usrAnimation oBoard = new usrAnimation();
            string sMessage = string.Empty;
            // An empty board fails, with a message asking for at least one frame.
            Assert.False(oBoard.Verify(ref sMessage));
            Assert.Contains("au moins une frame", sMessage);

            oBoard.Add(3);
            oBoard.Add(1);
            oBoard.Add(2);
            Assert.True(oBoard.Verify(ref sMessage));

            // A range is two indexes, the first before the last.
            oBoard.RangeMode = true;
            // Three indexes are too many for a range.
            Assert.False(oBoard.Verify(ref sMessage));
            Assert.Contains("deux frames", sMessage);
            oBoard.RemoveAt(2);
            // Left with 3 then 1, the first does not come before the last.
            Assert.False(oBoard.Verify(ref sMessage));
            Assert.Contains("précéder", sMessage);
            oBoard.RemoveAt(0);
            oBoard.Add(4);
            // Now 1 then 4, which is a valid range.
            Assert.True(oBoard.Verify(ref sMessage));
        }

        [Fact]
        public void StoryBoardPagesThroughItsFrames()
        {
            usrAnimation oBoard = new usrAnimation();
            // 936 pixels wide, which holds five 147-pixel cells.
            oBoard.Size = new Size(936, 163);
            List<string> oPages = new List<string>();
            // Records each page change as "<" when a previous page exists and ">" when a next one
            // does.
            oBoard.ControlPageChange += (s, e) => oPages.Add((e.HavePageReturn ? "<" : "") + (e.HavePageForward ? ">" : ""));

            // 147 pixel cells: five to a page.
            for (int i = 0; i < 6; i++)
                oBoard.Add(i);
            // With six frames the board shows its last page, which can only go back.
            Assert.Equal("<", oPages[oPages.Count - 1]);
            oBoard.FramePrevious();
            Assert.Equal(">", oPages[oPages.Count - 1]);
            int iCount = oPages.Count;
            oBoard.FramePrevious();
            // Already on the first page, a further step back raises no page change.
            Assert.Equal(iCount, oPages.Count);
            oBoard.FrameNext();
            Assert.Equal("<", oPages[oPages.Count - 1]);
            oBoard.RemoveAt(5);
            // Five frames fit on one page, so neither direction is offered.
            Assert.Equal("", oPages[oPages.Count - 1]);
            oBoard.Add(5);
            oBoard.GoFirst();
            Assert.Equal(">", oPages[oPages.Count - 1]);
        }

        [Fact]
        public void SpriteLoopMenuFollowsTheMainWindowLoopButtons()
        {
            using (frmSprite oForm = new frmSprite("test"))
            {
                ToolStripMenuItem oMenu = Field<ToolStripMenuItem>(oForm, "mnuLoopActif");
                oForm.SetLoop(false);
                Assert.False(oMenu.Checked);
                Assert.False(Field<bool>(oForm, "m_bLoopMode"));
                oForm.SetLoop(true);
                Assert.True(oMenu.Checked);
            }
        }

        /// <summary>
        /// Closes a modified window and answers Yes to saving: with no texture the save cannot
        /// happen, and the window stays open with its changes.
        /// </summary>
        private static void CloseAnsweringYes(Form p_oForm, Action<Color> p_oModify)
        {
            // The question, then the message that the texture is missing.
            int iAsked = 0;
            // A Windows Forms timer, so its ticks run on this thread inside the modal dialog's
            // message loop while Close waits.
            Timer oAnswer = new Timer();
            oAnswer.Interval = 50;
            oAnswer.Tick += (s, e) =>
            {
                foreach (Form oOpen in Application.OpenForms)
                {
                    if (oOpen != p_oForm && oOpen.Visible && oOpen.Modal)
                    {
                        // The first dialog is the save question and gets Yes; the next is the
                        // missing-texture message and gets OK.
                        oOpen.DialogResult = ++iAsked == 1 ? DialogResult.Yes : DialogResult.OK;
                        break;
                    }
                }
            };
            p_oForm.Show();
            // The change marks the window as modified, so closing it asks about saving.
            p_oModify(Color.DarkRed);
            oAnswer.Start();
            p_oForm.Close();
            oAnswer.Stop();
            // Exactly two dialogs show that the save was tried and failed before the close was
            // given up.
            Assert.Equal(2, iAsked);
            Assert.False(p_oForm.IsDisposed);
            Assert.True(p_oForm.Visible);
            Assert.Contains("(Modifié)", p_oForm.Text);
            p_oForm.Hide();
        }

        [Fact]
        public void ClosingAfterASaveThatDidNotHappenKeepsTheWindowOpen()
        {
            using (frmSprite oSprite = new frmSprite("s"))
                CloseAnsweringYes(oSprite, oSprite.SetBackground);
            using (frmZoneTexture oZones = new frmZoneTexture("z"))
                CloseAnsweringYes(oZones, oZones.SetBackground);
        }

        [Fact]
        public void AnAnimationRenamedInItsEditorIsSavedUnderTheNewName()
        {
            SpriteAnimator.Classes.Sprite oSprite = new SpriteAnimator.Classes.Sprite();
            oSprite.Texture = new Bitmap(8, 8);
            oSprite.Frames.Add(new Rectangle(0, 0, 8, 8));
            SpriteAnimator.Classes.SpriteSequence oSequence = new SpriteAnimator.Classes.SpriteSequence("marche");
            oSequence.FramesIndexes.Add(0);
            oSprite.Sequences.Add(oSequence);
            using (frmAnimation oForm = new frmAnimation(oSprite))
            {
                Field<ListBox>(oForm, "lstAnim").SelectedIndex = 0;
                // Selecting the animation, pressing Modify, typing a new identifier and pressing
                // Save is expected to rename the sequence in place.
                Click(oForm, "cmdModifier");
                Field<TextBox>(oForm, "txtIdent").Text = "course";
                Click(oForm, "cmdSave");
                Assert.Equal("course", oSequence.Name);
                // The list still holds the same object, now renamed, rather than a new one.
                Assert.Same(oSequence, Field<ListBox>(oForm, "lstAnim").Items[0]);
            }
        }

        [Fact]
        public void ZoneWindowShowsTheFileColourAndItsResetButtonRestoresTheDefault()
        {
            // A unique temporary folder, deleted in finally even when an assertion fails.
            string sFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "SpriteAnimatorZones-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(sFolder);
            try
            {
                SpriteAnimator.Classes.Textures oZones = new SpriteAnimator.Classes.Textures();
                oZones.Texture = new Bitmap(8, 8);
                oZones.BackColor = Color.DarkRed;
                // Writes the zone file whose path FilePath then gives to the window.
                oZones.Save(sFolder, "z");

                using (frmZoneTexture oForm = new frmZoneTexture("z"))
                {
                    oForm.LoadTextureZone(oZones.FilePath);
                    PictureBox oTexture = Field<PictureBox>(oForm, "picTexture");
                    PictureBox oPreview = Field<PictureBox>(oForm, "picPreview");
                    Assert.Equal(Color.DarkRed.ToArgb(), oTexture.BackColor.ToArgb());
                    Assert.Equal(Color.DarkRed.ToArgb(), oPreview.BackColor.ToArgb());

                    // Reload sets CornflowerBlue on both boxes, not the colour read from the file.
                    Click(oForm, "cmdReload");
                    Assert.Equal(Color.CornflowerBlue.ToArgb(), oTexture.BackColor.ToArgb());
                    Assert.Equal(Color.CornflowerBlue.ToArgb(), oPreview.BackColor.ToArgb());
                }
            }
            finally
            {
                System.IO.Directory.Delete(sFolder, true);
            }
        }
    }
}
