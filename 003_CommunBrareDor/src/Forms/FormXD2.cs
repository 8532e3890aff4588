/*
 * Keeps one visual style shared by every loaded form of this type. Each form adds itself to a
 * static list when loaded and leaves it when closed; setting VisualStyle stores the new value and
 * pushes it to every listed form. Pushing walks a control and all its children, writing any
 * writable property named Style of the VisualStyle type.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;
using Commun.XD2Components.Forms;

#nullable disable
namespace Commun.BrareDor.Forms;

public class FormXD2 : FormVisualStyle
{
  protected static VisualStyle M_VisualStyle 
    = VisualStyle.IDE2005;

  private static ArrayList M_FormXD2 = (ArrayList)null;

  public FormXD2()
  {
    this.InitializeComponent();
    this.StartPosition = FormStartPosition.CenterParent;
  }
  /// <summary>
  /// Visual des formulaires des applications (static pour LA FAIRE AU DÉMARRAGE ET PAS Á LA DEMANDE)
  /// </summary>
  public static VisualStyle VisualStyle
  {
    get => FormXD2.M_VisualStyle;
    set
    {
      FormXD2.M_VisualStyle = value;
      for (int index = 0; index < FormXD2.ListeFormXD2.Count; ++index)
      {
        if (FormXD2.ListeFormXD2[index] is FormXD2 control)
          ChangeVisualStyle(control);
      }
    }
  }

  /// <summary>
  /// Created on first access, so the static list exists before any form registers.
  /// </summary>
  private static ArrayList ListeFormXD2
  {
    get
    {
      if (FormXD2.M_FormXD2 == null)
        FormXD2.M_FormXD2 = new ArrayList();
      return FormXD2.M_FormXD2;
    }
  }

  protected override void OnLoad(EventArgs e)
  {
    base.OnLoad(e);
    FormXD2.ChangeVisualStyle(this);
    // The Contains check keeps a form listed once even if loading runs again.
    if (FormXD2.ListeFormXD2.Contains(this))
      return;
    FormXD2.ListeFormXD2.Add(this);
  }

  protected override void OnClosed(EventArgs e)
  {
    base.OnClosed(e);
    FormXD2.ListeFormXD2.Remove(this);
  }

  protected override void OnControlAdded(ControlEventArgs e)
  {
    base.OnControlAdded(e);
    // Before the form is created, OnLoad styles the whole tree, so added controls are skipped
    // here.
    if (!this.Created)
      return;
    FormXD2.ChangeVisualStyle(e.Control);
  }

  private void InitializeComponent()
  {
    this.AutoScaleBaseSize = new Size(5, 13);
    this.ClientSize = new Size(292, 266);
    this.Name = nameof (FormXD2);
  }

  private static void ChangeVisualStyle(Control control)
  {
    if (control == null)
      return;
    PropertyInfo property = control.GetType().GetProperty("Style", FormXD2.VisualStyle.GetType());
    if (property != (PropertyInfo) null && property.CanWrite)
      property.SetValue(control, FormXD2.M_VisualStyle, (object[]) null);
    foreach (object control1 in control.Controls)
      FormXD2.ChangeVisualStyle((Control) control1);
  }
}
