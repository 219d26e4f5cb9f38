/*
 * Hosts sprite windows (frmSprite) and texture zone windows (frmZoneTexture) as MDI children of
 * one main window. New children come from frmItemChoice, and opened files come from dlgOpen, which
 * also needs a .png beside the chosen file. Loop, zoom, background and playback commands are sent
 * to every open frmSprite child, while Save and the Sprite menu act only on the active child. Each
 * child's Activated and Deactivate events show or hide the Sprite menu and enable or disable both
 * Save items, so those menus follow focus. The static counters SPRITE_INDEX and TEXTURE_INDEX are
 * public, so other forms can read them.
 */
using System;
using System.Windows.Forms;
using System.IO;
using SpriteAnimator.Classes;
using SpriteAnimator.Properties;
using System.Drawing;

namespace SpriteAnimator
{
  /// <summary>
  /// Form principale
  /// </summary>
  public partial class frmMain : Form
  {
    /// <summary>
    /// Index des sprites
    /// </summary>
    public static int SPRITE_INDEX = 1;

    /// <summary>
    /// Index des textures
    /// </summary>
    public static int TEXTURE_INDEX = 1;

    #region constructeur
    /// <summary>
    /// Constructeur
    /// </summary>
    public frmMain()
    {
      // Builds the menus, toolbar and dialogs and wires each Click to the handlers below. The Save
      // items start disabled and the Sprite menu hidden until a child window activates.
      InitializeComponent();
    }
    #endregion

    #region evenement

    // Evenement mnuFichierNouveau_Click()
    private void mnuFichierNouveau_Click(object sender, EventArgs e)
    {
      // Any exception from the choice dialog or from building the child window is shown through
      // ShowError instead of leaving the handler.
      try
      {
        using (frmItemChoice dlg = new frmItemChoice())
        {
          if (dlg.ShowDialog(this) == DialogResult.OK)
          {
            if (dlg.ProjectType == ProjectType.Texture)
            {
              // Incremented only on OK, so cancelling leaves both counters unchanged. It runs
              // before CreerTextureMDI, so the counter stays raised even if creation throws.
              TEXTURE_INDEX++;
              // The empty path makes CreerTextureMDI skip loading, giving a blank window titled
              // with the name the user typed.
              CreerTextureMDI(dlg.ProjectName, string.Empty);
            }
            else // sprite
            {
              // Same rule for sprites: incremented only on OK, before CreerSpriteMDI.
              SPRITE_INDEX++;
              CreerSpriteMDI(dlg.ProjectName, string.Empty);
            }
          }
        }
      }
      catch (Exception ex)
      {
        ShowError(ex);
      }
    }

    // Evenement mnuFichierOption_Click()
    private void mnuFichierOption_Click(object sender, EventArgs e)
    {
      // The dialog is modal and its result is ignored here.
      using (frmOptions dlg = new frmOptions())
      {
        dlg.ShowDialog(this);
      }
    }

    // Evenement mnuFichierQuitter_Click()
    private void mnuFichierQuitter_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    // Evenement mnuFichierOuvrir_Click()
    private void mnuFichierOuvrir_Click(object sender, EventArgs e)
    {
      try
      {
        if (dlgOpen.ShowDialog(this) == DialogResult.OK)
        {
          string sPath;
          string sFile;
          // The texture is looked up by the same base name in the same folder, for example
          // C:\art\hero.n2t needs C:\art\hero.png. This check applies to sprites and zones alike.
          sFile = Path.GetFileNameWithoutExtension(dlgOpen.FileName);
          sPath = Path.Combine(Path.GetDirectoryName(dlgOpen.FileName), sFile + ".png");
          // When the png is missing nothing opens; the message shows the full path that was
          // expected.
          if (!File.Exists(sPath))
            MessageBox.Show(this, "Impossible de trouver la texture associée au fichier sprite.\n\n" + sPath,
            "Chargement impossible", MessageBoxButtons.OK, MessageBoxIcon.Information);
          else
          {
            string sType;
            sType = Path.GetExtension(dlgOpen.FileName);
            // ".n2t" in any letter case opens a texture zone. Every other extension the dialog
            // lets through opens as a sprite.
            if (sType.Equals(".n2t", StringComparison.OrdinalIgnoreCase))
              CreerTextureMDI(Path.GetFileNameWithoutExtension((dlgOpen.FileName)), dlgOpen.FileName);
            else
              CreerSpriteMDI(Path.GetFileNameWithoutExtension((dlgOpen.FileName)), dlgOpen.FileName);
          }
        }
      }
      catch (Exception ex)
      {
        ShowError(ex);
      }
    }

    // Evenement mnuFichierEnregistrer_Click()
    private void mnuFichierEnregistrer_Click(object sender, EventArgs e)
    {
      // Anything that is not a frmZoneTexture is treated as a frmSprite. Passing false is all that
      // separates Save from the Save As handler below, which passes true.
      if (this.ActiveMdiChild != null)
      {
        if (this.ActiveMdiChild is frmZoneTexture)
          ((this.ActiveMdiChild) as frmZoneTexture).Save(false);
        else
          ((this.ActiveMdiChild) as frmSprite).Save(false);
      }
    }

    // Evenement mnuFichierEnregistrerSous_Click()
    private void mnuFichierEnregistrerSous_Click(object sender, EventArgs e)
    {
      // Same dispatch as Save, but with true.
      if (this.ActiveMdiChild != null)
      {
        if (this.ActiveMdiChild is frmZoneTexture)
          ((this.ActiveMdiChild) as frmZoneTexture).Save(true);
        else
          ((this.ActiveMdiChild) as frmSprite).Save(true);
      }
    }

    // Evenement mnuHelpPropos_Click()
    private void mnuHelpPropos_Click(object sender, EventArgs e)
    {
      using (frmAbout dlg = new frmAbout())
      {
        dlg.ShowDialog(this);
      }
    }

    // Evenement mnuBoucleOn_Click()
    private void mnuBoucleOn_Click(object sender, EventArgs e)
    {
      // Applies to every open sprite window, not only the active one; texture zone windows are
      // skipped.
      foreach (Form frm in this.MdiChildren)
      {
        if (frm is frmSprite)
          (frm as frmSprite).SetLoop(true);
      }
    }

    // Evenement mnuBoucleOff_Click()
    private void mnuBoucleOff_Click(object sender, EventArgs e)
    {
      foreach (Form frm in this.MdiChildren)
      {
        if (frm is frmSprite)
          (frm as frmSprite).SetLoop(false);
      }
    }

    // Evenement mnuZoom100_Click()
    private void mnuZoom100_Click(object sender, EventArgs e)
    {
      // All seven zoom handlers have this shape and differ only in the ZoomMode passed to each
      // sprite window.
      foreach (Form frm in this.MdiChildren)
      {
        if (frm is frmSprite)
          (frm as frmSprite).SetZoom(ZoomMode.Zoom100);
      }
    }

    // Evenement mnuZoom125_Click()
    private void mnuZoom125_Click(object sender, EventArgs e)
    {
      foreach (Form frm in this.MdiChildren)
      {
        if (frm is frmSprite)
          (frm as frmSprite).SetZoom(ZoomMode.Zoom125);
      }
    }

    // Evenement mnuZoom150_Click()
    private void mnuZoom150_Click(object sender, EventArgs e)
    {
      foreach (Form frm in this.MdiChildren)
      {
        if (frm is frmSprite)
          (frm as frmSprite).SetZoom(ZoomMode.Zoom150);
      }
    }

    // Evenement mnuZoom175_Click()
    private void mnuZoom175_Click(object sender, EventArgs e)
    {
      foreach (Form frm in this.MdiChildren)
      {
        if (frm is frmSprite)
          (frm as frmSprite).SetZoom(ZoomMode.Zoom175);
      }
    }

    // Evenement mnuZoom200_Click()
    private void mnuZoom200_Click(object sender, EventArgs e)
    {
      foreach (Form frm in this.MdiChildren)
      {
        if (frm is frmSprite)
          (frm as frmSprite).SetZoom(ZoomMode.Zoom200);
      }
    }

    // Evenement mnuZoom250_Click()
    private void mnuZoom250_Click(object sender, EventArgs e)
    {
      foreach (Form frm in this.MdiChildren)
      {
        if (frm is frmSprite)
          (frm as frmSprite).SetZoom(ZoomMode.Zoom250);
      }
    }

    // Evenement mnuZoom300_Click()
    private void mnuZoom300_Click(object sender, EventArgs e)
    {
      foreach (Form frm in this.MdiChildren)
      {
        if (frm is frmSprite)
          (frm as frmSprite).SetZoom(ZoomMode.Zoom300);
      }
    }

    // Evenement mnuColorInit_Click()
    private void mnuColorInit_Click(object sender, EventArgs e)
    {
      // Resets every sprite window to CornflowerBlue, the same color the change dialog starts on.
      foreach (Form frm in this.MdiChildren)
      {
        if (frm is frmSprite)
          (frm as frmSprite).SetBackground(Color.CornflowerBlue);
      }
    }

    // Evenement mnuColorChange_Click()
    private void mnuColorChange_Click(object sender, EventArgs e)
    {
      // The dialog always opens on CornflowerBlue, not on the current background. The chosen color
      // reaches the sprite windows only on OK.
      dlgColor.Color = Color.CornflowerBlue;
      if (dlgColor.ShowDialog(this) == DialogResult.OK)
      {
        foreach (Form frm in this.MdiChildren)
        {
          if (frm is frmSprite)
            (frm as frmSprite).SetBackground(dlgColor.Color);
        }
      }
    }

    // Evenement mnuSpriteTexture_Click()
    private void mnuSpriteTexture_Click(object sender, EventArgs e)
    {
      // Unlike the toolbar, the Sprite menu acts only on the active window. ZoneActivated also
      // shows this menu, but with a zone window active this handler does nothing.
      if ((this.ActiveMdiChild != null) && (this.ActiveMdiChild is frmSprite))
        (this.ActiveMdiChild as frmSprite).ShowTexture();
    }

    // Evenement mnuSpriteFrames_Click()
    private void mnuSpriteFrames_Click(object sender, EventArgs e)
    {
      if ((this.ActiveMdiChild != null) && (this.ActiveMdiChild is frmSprite))
        (this.ActiveMdiChild as frmSprite).ShowFrames();
    }

    // Evenement mnuSpriteAnimations_Click()
    private void mnuSpriteAnimations_Click(object sender, EventArgs e)
    {
      if ((this.ActiveMdiChild != null) && (this.ActiveMdiChild is frmSprite))
        (this.ActiveMdiChild as frmSprite).ShowAnimation();
    }

    // Evenement cmdBegin_Click()
    private void cmdBegin_Click(object sender, EventArgs e)
    {
      // Each playback button sends its AnimationMode to every sprite window, so all open sprites
      // move together. cmdLast maps to AnimationMode.Previous.
      foreach (Form frm in this.MdiChildren)
      {
        if (frm is frmSprite)
          (frm as frmSprite).SetAnimationMode(AnimationMode.Begin);
      }
    }

    // Evenement cmdLast_Click()
    private void cmdLast_Click(object sender, EventArgs e)
    {
      foreach (Form frm in this.MdiChildren)
      {
        if (frm is frmSprite)
          (frm as frmSprite).SetAnimationMode(AnimationMode.Previous);
      }
    }

    // Evenement cmdStop_Click()
    private void cmdStop_Click(object sender, EventArgs e)
    {
      foreach (Form frm in this.MdiChildren)
      {
        if (frm is frmSprite)
          (frm as frmSprite).SetAnimationMode(AnimationMode.Stop);
      }
    }

    // Evenement cmdPlay_Click()
    private void cmdPlay_Click(object sender, EventArgs e)
    {
      foreach (Form frm in this.MdiChildren)
      {
        if (frm is frmSprite)
          (frm as frmSprite).SetAnimationMode(AnimationMode.Play);
      }
    }

    // Evenement cmdNext_Click()
    private void cmdNext_Click(object sender, EventArgs e)
    {
      foreach (Form frm in this.MdiChildren)
      {
        if (frm is frmSprite)
          (frm as frmSprite).SetAnimationMode(AnimationMode.Next);
      }
    }

    // Evenement cmdEnd_Click()
    private void cmdEnd_Click(object sender, EventArgs e)
    {
      foreach (Form frm in this.MdiChildren)
      {
        if (frm is frmSprite)
          (frm as frmSprite).SetAnimationMode(AnimationMode.End);
      }
    }
    #endregion

    #region methode

    // CreerSpriteMDI()
    private void CreerSpriteMDI(string p_sTitre, string p_sFile)
    {
      // MdiParent is set before Show so the window opens inside this container. Loading happens
      // only for a non-empty path that exists, so the empty path from New yields a blank sprite.
      frmSprite childForm = new frmSprite(p_sTitre);
      childForm.MdiParent = this;
      if (!string.IsNullOrEmpty(p_sFile) && File.Exists(p_sFile))
        childForm.LoadSprite(p_sFile);
      // The handlers are attached before Show, so the activation that Show triggers already
      // updates the menus.
      childForm.Activated += new EventHandler(SpriteActivated);
      childForm.Deactivate += new EventHandler(SpriteDeactivate);
      childForm.Show();
    }

    // CreerTextureMDI()
    private void CreerTextureMDI(string p_sTitre, string p_sFile)
    {
      // Same steps as CreerSpriteMDI, with LoadTextureZone and the zone handlers.
      frmZoneTexture childForm = new frmZoneTexture(p_sTitre);
      childForm.MdiParent = this;
      if (!string.IsNullOrEmpty(p_sFile) && File.Exists(p_sFile))
        childForm.LoadTextureZone(p_sFile);
      childForm.Activated += new EventHandler(ZoneActivated);
      childForm.Deactivate += new EventHandler(ZoneDeactivate);
      childForm.Show();
    }

    // SpriteActivated()
    private void SpriteActivated(object sender, EventArgs e)
    {
      // Activating a sprite child shows the Sprite menu and enables both Save items;
      // SpriteDeactivate reverts all three.
      this.mnuSprite.Visible = true;
      this.mnuFichierEnregistrer.Enabled = true;
      this.mnuFichierEnregistrerSous.Enabled = true;
    }

    // SpriteDeactivate()
    private void SpriteDeactivate(object sender, EventArgs e)
    {
      this.mnuSprite.Visible = false;
      this.mnuFichierEnregistrer.Enabled = false;
      this.mnuFichierEnregistrerSous.Enabled = false;
    }

    // ZoneActivated()
    private void ZoneActivated(object sender, EventArgs e)
    {
      // Sets exactly the same menu state as SpriteActivated, including showing the Sprite menu.
      this.mnuSprite.Visible = true;
      this.mnuFichierEnregistrer.Enabled = true;
      this.mnuFichierEnregistrerSous.Enabled = true;
    }

    // ZoneDeactivate()
    private void ZoneDeactivate(object sender, EventArgs e)
    {
      // Reverts what ZoneActivated set, leaving Save disabled until another child activates.
      this.mnuSprite.Visible = false;
      this.mnuFichierEnregistrer.Enabled = false;
      this.mnuFichierEnregistrerSous.Enabled = false;
    }

    // ShowError()
    public static void ShowError(Exception e)
    {
      // Static with no owner window, so other forms can call it too. Only the exception message is
      // shown, with no type or stack trace.
      MessageBox.Show("Une erreur est survenue :" + "\n" + "\n" + e.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
    #endregion
	}
}
