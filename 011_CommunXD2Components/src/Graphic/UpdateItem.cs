/*
 * Reads and writes the enabled, checked and visible state of any object by looking up public
 * properties by name through reflection, so WinForms controls and Telerik elements can be driven
 * through one API. Each state has a setter, a getter and an IsImplemented probe that lets callers
 * test support before calling. Setters and getters try candidate names in a fixed order and use
 * the first one found, converting the bool to CheckState, ToggleState or ElementVisibility when
 * that property is an enum. When no name matches, Traceur.Warning is called, setters do nothing
 * more and getters return false.
 */
using Commun.Various;
using System.Windows.Forms;
using System;
using System.Reflection;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;

namespace Commun.XD2Components.Graphic
{
    public class UpdateItem
    {
        static public void Enable(Object sender, bool bEnable)
        {
            if (sender == null)
                throw new ArgumentNullException();
            // The value is passed as a bool, so an Enabled property of another type, or one
            // without a setter, makes SetValue throw instead of warning.
            PropertyInfo pi = sender.GetType().GetProperty("Enabled");
            if (pi != null)
                pi.SetValue(sender, bEnable, null);
            else
                Traceur.Warning("Propriété 'Enabled' non implémentée par l'objet " + sender);
        }
        static public bool IsEnable(Object sender)
        {
            if (sender == null)
                throw new ArgumentNullException();
            PropertyInfo pi = sender.GetType().GetProperty("Enabled");
            if (pi != null)
            {
                // The cast requires Enabled to be a bool; a null value falls through to the
                // warning and false.
                object o = pi.GetValue(sender, null);
                if (o != null)
                    return (bool)o;
            }
            Traceur.Warning("Propriété 'Enabled' non implémentée par l'objet " + sender);
            return false;
        }
        static public bool EnableIsImplemented(Object sender)
        {
            if (sender == null)
                throw new ArgumentNullException();
            if (sender.GetType().GetProperty("Enabled") != null)
                return true;
            return false;
        }

        static public void Check(Object sender, bool bCheck)
        {
            if (sender == null)
                throw new ArgumentNullException();
            // Order matters: an object with both Checked and CheckState is driven through Checked
            // only, e.g. a WinForms CheckBox gets Checked = true, which in turn updates its
            // CheckState.
            PropertyInfo pi = sender.GetType().GetProperty("Checked");
            if (pi != null)
            {
                pi.SetValue(sender, bCheck, null);
                return;
            }
            pi = sender.GetType().GetProperty("Pushed");
            if (pi != null)
            {
                pi.SetValue(sender, bCheck, null);
                return;
            }
            pi = sender.GetType().GetProperty("CheckState");
            if (pi != null)
            {
                // Indeterminate is never written; false maps to Unchecked.
                pi.SetValue(sender, bCheck ? CheckState.Checked : CheckState.Unchecked, null);
                return;
            }
            pi = sender.GetType().GetProperty("ToggleState");
            if (pi != null)
            {
                pi.SetValue(sender, bCheck ? ToggleState.On : ToggleState.Off, null);
                return;
            }
            Traceur.Warning("Propriétés 'Checked', 'Pushed', 'CheckState', 'ToggleState' non implémentées par l'objet " + sender);
        }
        static public bool IsCheck(Object sender)
        {
            if (sender == null)
                throw new ArgumentNullException();
            PropertyInfo pi = sender.GetType().GetProperty("Checked");
            // Unlike Check, only the first name found is read: if Checked exists but returns null,
            // Pushed, CheckState and ToggleState are not tried and the method reaches the warning
            // and returns false.
            if (pi != null)
            {
                object o = pi.GetValue(sender, null);
                if (o != null)
                    return (bool)o;
            }
            else
            {
                pi = sender.GetType().GetProperty("Pushed");
                if (pi != null)
                {
                    object o = pi.GetValue(sender, null);
                    if (o != null)
                        return (bool)o;
                }
                else
                {
                    pi = sender.GetType().GetProperty("CheckState");
                    if (pi != null)
                    {
                        object o = pi.GetValue(sender, null);
                        // Indeterminate reads as not checked.
                        if (o != null)
                            return (CheckState)o == CheckState.Checked;
                    }
                    else
                    {
                        pi = sender.GetType().GetProperty("ToggleState");
                        if (pi != null)
                        {
                            object o = pi.GetValue(sender, null);
                            if (o != null)
                                return (ToggleState)o == ToggleState.On;
                        }
                    }
                }
            }
            Traceur.Warning("Propriétés 'Checked', 'Pushed', 'CheckState', 'ToggleState' non implémentées par l'objet " + sender);
            return false;
        }
        static public bool CheckIsImplemented(Object sender)
        {
            if (sender == null)
                throw new ArgumentNullException();
            // Lists the same four names as Check and IsCheck, so true means neither will warn for
            // lack of a property.
            if (sender.GetType().GetProperty("Checked") != null ||
                sender.GetType().GetProperty("Pushed") != null ||
                sender.GetType().GetProperty("CheckState") != null ||
                sender.GetType().GetProperty("ToggleState") != null )
                return true;
            return false;
        }

        static public void Visible(Object sender, bool bVisible)
        {
            if (sender == null)
                throw new ArgumentNullException();
            PropertyInfo pi = sender.GetType().GetProperty("Visible");
            if (pi != null)
            {
                pi.SetValue(sender, bVisible, null);
                return;
            }
            pi = sender.GetType().GetProperty("Visibility");
            if (pi != null)
            {
                // false maps to Collapsed, never to Hidden.
                pi.SetValue(sender, bVisible ? ElementVisibility.Visible : ElementVisibility.Collapsed, null);
                return;
            }
            Traceur.Warning("Propriété 'Visible' ou 'Visibility' non implémentée par l'objet " + sender);
        }
        static public bool IsVisible(Object sender)
        {
            if (sender == null)
                throw new ArgumentNullException();
            PropertyInfo pi = sender.GetType().GetProperty("Visible");
            if (pi != null)
            {
                // For a WinForms Control the Visible getter also reflects its parents, so it can
                // return false right after Visible(sender, true) when a parent is hidden.
                object o = pi.GetValue(sender, null);
                if (o != null)
                    return (bool)o;
            }
            else
            {
                pi = sender.GetType().GetProperty("Visibility");
                if (pi != null)
                {
                    object o = pi.GetValue(sender, null);
                    if (o != null)
                        return (ElementVisibility)o == ElementVisibility.Visible;
                }
            }
            Traceur.Warning("Propriété 'Visible' ou 'Visibility' non implémentée par l'objet " + sender);
            return false;
        }
        static public bool VisibleIsImplemented(Object sender)
        {
            if (sender == null)
                throw new ArgumentNullException();
            // Checks the same two names, in the same order, that Visible and IsVisible use.
            if (sender.GetType().GetProperty("Visible") != null ||
                sender.GetType().GetProperty("Visibility") != null)
                return true;
            return false;
        }
    }
}
