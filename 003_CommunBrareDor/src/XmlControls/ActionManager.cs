/*
 * Reads action definitions from an XML file beside the resource assembly and applies them to
 * Windows Forms controls. Load fills the action collection, flattening nested groups and handling
 * actions that an integer filter rejects. FindAction and the id-based ApplyActionToObject
 * overloads read that collection, so Load has to run first. Applying an action sets standard
 * properties by reflection according to the target kind and stores the action id in Tag. It then
 * applies XML-declared properties and wires XML-declared events to methods found by name on
 * caller-supplied callee objects. Update functions are tied either to a menu opening or to a
 * static weakly referenced list that UpdateToolStripItems refreshes.
 */
namespace Commun.BrareDor.XmlControls
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Reflection;
    using System.Xml;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using Commun.Various;
    using Commun.Various.MyCollections;
    using Commun.BrareDor;

    /// <summary>
    /// Initialiser et appliquer des actions aux controles.
    /// </summary>
    public class ActionManager
    {
        /// <summary>
        /// Null until Load runs; each Load replaces it with a new collection, so actions from an
        /// earlier file are not kept.
        /// </summary>
        private ActionCollection m_ActionCollection;
        /// <summary>
        /// Handed unchanged to every fully described Action built by CreateAction.
        /// </summary>
        private readonly ActionCreationMode m_CreationMode;

        /// <summary>
        /// Default file name, exposed through XmlFilename and used when Load receives a null file
        /// name.
        /// </summary>
        private const string xmlFilename = "actions.xml";

        public ActionManager() : this(ActionCreationMode.Default)
        {
        }

        public ActionManager(ActionCreationMode creation_mode)
        {
            m_CreationMode = creation_mode;
        }

        public void Load(string actions_filepath, string actions_filename)
        {
            Load(actions_filepath, actions_filename, null);
        }

        /// <summary>
        /// XML parse errors and any error while building are traced with the file name. They are
        /// rethrown as an InvalidOperationException carrying no message, so the detail is only in
        /// the trace. A null or empty filter keeps every action.
        /// </summary>
        public void Load(string actions_filepath, string actions_filename, Int32Collection intCollectionFilter)
        {
            m_ActionCollection = new ActionCollection();

            // A null subfolder becomes empty, so Path.Combine yields just the file name; with both
            // arguments null the path is the resource assembly's directory plus "actions.xml".
            if (actions_filepath == null) actions_filepath = String.Empty;
            if (actions_filename == null) actions_filename = XmlFilename;

            // Relative parts are resolved against the folder of the resource assembly, not the
            // working directory. Path.Combine returns its second argument unchanged when that
            // argument is rooted, so an absolute subfolder or file name replaces the assembly
            // folder.
            string filename = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(ResourceLoader.DefaultResourceAssembly.Location), System.IO.Path.Combine(actions_filepath, actions_filename));

            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // while loading.
            doc.XmlResolver = null;

            try
            {
                // Only XmlException is caught below; a missing file or an unreadable path surfaces
                // as its own exception type, untouched.
                doc.Load(filename);
            }
            catch (System.Xml.XmlException e)
            {
                string msge1 = "Fichier XML '" + filename + "' : ";
                string msge2 = "Erreur à l'ouverture, " + e.Message;
                Traceur.Error(msge1 + msge2);
                throw new InvalidOperationException();
            }

            try
            {
                // Only top-level nodes named by Action.Keyword_ActionList are read. The first
                // top-level node is never warned about, so an XML declaration in first position
                // raises no warning, and the helper ignores comment nodes.
                foreach (XmlNode node in doc.ChildNodes)
                {
                    if (node.Name == Action.Keyword_ActionList)
                    {
                        BuildActionList(node, intCollectionFilter);
                    }
                    else if (node.PreviousSibling != null)
                    {
                        XmlParserHelper.TraceWarningUnexpectedNode(node);
                    }
                }
            }
            catch (System.Exception e)
            {
                // Emptying the collection means a failure partway through leaves no partial set of
                // actions to be found afterwards.
                m_ActionCollection.Clear();

                string msge1 = "Fichier XML '" + filename + "' : ";
                string msge2 = "Erreur fatale lors de la création" + "de la collection d'actions, " + e.Message;
                Traceur.Error(msge1 + msge2);
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// A single non-null callee is wrapped into a one-element array, while a null callee gives
        /// a null array, which skips event wiring.
        /// </summary>
        public bool ApplyActionToObject(Action action, object target_control, ActionTargetType target_type, object callee)
        {
            object[] callees = null;
            if (callee != null)
            {
                callees = new object[] { callee };
            }
            return ApplyActionToObject(action, target_control, target_type, callees, null);
        }

        public bool ApplyActionToObject(Action action, object target_control, ActionTargetType target_type, object[] callees)
        {
            return ApplyActionToObject(action, target_control, target_type, callees, null);
        }

        /// <summary>
        /// Works in a fixed order: standard properties for the target kind, then Tag, the update
        /// hook, XML properties and finally XML events. Returns true whenever it does not throw,
        /// and a null action or control throws ArgumentNullException. The parent only decides how a
        /// menu item's update function is triggered.
        /// </summary>
        public bool ApplyActionToObject(Action action, object target_control, ActionTargetType target_type, object[] callees, object parent)
        {
            if (action == null || target_control == null)
            {
                throw new ArgumentNullException();
            }

            // The (object) casts below select the overload that assigns values as they are,
            // without the string parsing done by the other overload.
            if (target_type == ActionTargetType.Menu)
            {
                SetProperty(target_control, "Text", action.LongTitle);
                SetProperty(target_control, "ToolTipText", action.Description);
                // An image at least 20 pixels high is scaled to a new 16x16 bitmap for the menu;
                // smaller images, or null, are set as they are. Image implements ICloneable, so
                // the object-based SetProperty assigns a clone and the action's own image is not
                // handed to the control.
                if (action.SmallImage != null && action.SmallImage.Height >= 20)
                {
                    SetProperty(target_control, "Image", (object)new Bitmap(action.SmallImage, new Size(16, 16)));
                }
                else
                {
                    SetProperty(target_control, "Image", (object)action.SmallImage);
                }
                SetProperty(target_control, "ShortcutKeys", (object)action.Shortcut);
            }

            else if (target_type == ActionTargetType.ButtonWithStyle)
            {
                SetProperty(target_control, "Text", action.LongTitle);
                SetProperty(target_control, "Image", (object)action.SmallImage);
                SetProperty(target_control, "Cursor", (object)Cursors.Hand);
            }

            else if (target_type == ActionTargetType.CheckBox)
            {
                SetProperty(target_control, "Text", action.LongTitle);
            }

            else if (target_type == ActionTargetType.ToolBar)
            {
                SetProperty(target_control, "Text", action.Title);
                SetProperty(target_control, "ToolTipText", action.Description);
                SetProperty(target_control, "Image", (object)action.RegularImage);
                // These ToolStripItem settings make the toolbar item show only its regular image,
                // at its actual size; other control types only get the three properties above.
                ToolStripItem item = target_control as ToolStripItem;
                if (item != null)
                {
                    item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    item.ImageScaling = ToolStripItemImageScaling.None;
                }
            }

            else
            {
                // Unhandled target kinds still get Tag, the update hook, properties and events
                // below.
                Traceur.Warning("ActionTargetType non traité");
            }
            // The action id is stored in Tag for every target kind, and DonneSenderID reads it
            // back from an event sender.
            SetProperty(target_control, "Tag", action.Id);

            // String.Compare against the empty string is positive only for a non-empty name; null
            // compares as less than empty, so a null or empty name skips the update hook.
            if (String.Compare(action.UpdateFunctionName, String.Empty) > 0)
            {
                object callee = null;
                MethodInfo method_info = null;

                // The first callee, in array order, that declares an instance method with that
                // name is used.
                GetCalleeAndMethod(callees, action.UpdateFunctionName, out callee, out method_info);

                if (callee != null && method_info != null)
                {
                    // Menu items are refreshed when their parent opens, so the parent must be a
                    // MenuStrip or a ToolStripDropDown. Any other control goes into the static
                    // toolbar list refreshed by UpdateToolStripItems, which must run on the thread
                    // that first used that list.
                    ToolStripMenuItem menu_item = target_control as ToolStripMenuItem;
                    if (menu_item != null)
                    {
                        MenuStrip menu = parent as MenuStrip;
                        ToolStripDropDown dropdown = parent as ToolStripDropDown;
                        if (menu != null)
                        {
                            // The hooker is not stored in a variable; it stays reachable through
                            // the event handler it subscribes on the menu, for as long as the menu
                            // is.
                            new MenuUpdateHooker(menu_item, menu, callee, method_info);
                        }
                        else if (dropdown != null)
                        {
                            new MenuUpdateHooker(menu_item, dropdown, callee, method_info);
                        }
                        else
                        {
                            Traceur.Warning("Update sur type de menu inconnu");
                        }
                    }
                    else
                    {
                        new ToolbarUpdateHooker(target_control, callee, method_info);
                    }
                }
                else
                {
                    Traceur.Warning("Action \"" + action.Id + "\" : Fonction '" + action.UpdateFunctionName + "' non implémentée par le tableau des 'callee'.");
                }
            }

            // Applied after the standard properties, so a property declared in the XML for this
            // target kind, or for All, overrides Text, Image and the others set above.
            foreach (Action.Modifiers modifiers in action.Properties)
            {
                if (modifiers.TargetType == ActionTargetType.All || modifiers.TargetType == target_type)
                {
                    foreach (ValueNamePair pair in modifiers.Pairs)
                    {
                        SetProperty(target_control, pair.Name, pair.Value);
                    }
                }
            }

            // Events are wired only when callees are given; with a null array the action's events
            // are ignored without a warning.
            if (callees != null)
            {
                foreach (Action.Modifiers modifiers in action.Events)
                {
                    if (modifiers.TargetType == ActionTargetType.All || modifiers.TargetType == target_type)
                    {
                        foreach (ValueNamePair pair in modifiers.Pairs)
                        {
                            CreateEventHooker(target_control, pair.Name, callees, pair.Value, parent);
                        }
                    }
                }
            }

            return true;
        }

        public bool ApplyActionToObject(string action_id, object target_control, ActionTargetType target_type, object callee)
        {
            object[] callees = null;
            if (callee != null)
            {
                callees = new object[] { callee };
            }
            return ApplyActionToObject(action_id, target_control, target_type, callees);
        }

        /// <summary>
        /// Looks the action up in the collection built by Load. An unknown id is traced and returns
        /// false instead of throwing, while a null id throws ArgumentNullException.
        /// </summary>
        public bool ApplyActionToObject(string action_id, object target_control, ActionTargetType target_type, object[] callees)
        {
            if (action_id == null)
            {
                throw new ArgumentNullException();
            }

            bool ok = false;
            Action action = FindAction(action_id);
            if (action != null)
            {
                ok = ApplyActionToObject(action, target_control, target_type, callees);
            }
            else
            {
                Traceur.Warning("Impossible de trouver l'action d'id = '" + action_id + "'.");
            }

            return ok;
        }

        /// <summary>
        /// Returns the action id that ApplyActionToObject stored in Tag, so a handler can tell
        /// which action raised it. Returns an empty string for a null sender, for a type without an
        /// object-typed Tag property, or for a null Tag.
        /// </summary>
        public static string DonneSenderID(object sender)
        {
            if (sender == null)
            {
                return "";
            }

            // GetProperty with a return type matches only a Tag declared as object, as it is on
            // Control and ToolStripItem.
            PropertyInfo tag_info = sender.GetType().GetProperty("Tag", typeof(object));
            if (tag_info != null)
            {
                object tag = tag_info.GetValue(sender, null);
                if (tag != null)
                {
                    return tag.ToString();
                }
            }


            return "";
        }

        public Action FindAction(string action_id)
        {
            return Action.FindAction(m_ActionCollection, action_id);
        }

        public ActionCreationMode CreationMode
        {
            get { return m_CreationMode; }
        }

        public static string XmlFilename
        {
            get { return xmlFilename; }
        }
        /// <summary>
        /// Fonction à appeler régulièrement depuis l'IHM pour mettre à jour les toolbars qui sont exclusivement pilotés par une action.
        /// </summary>
        public static void UpdateToolStripItems()
        {
            // Exceptions from update functions, including the one thrown when this is called off
            // the owning thread, end the refresh pass early and are traced here rather than
            // reaching the caller. Dead entries found during that pass are then not removed until
            // a later pass completes.
            try
            {
                ToolbarUpdateHooker.DoUpdate();
            }
            catch (System.Exception ex)
            {
                Traceur.Error("Erreur lors du rafraîchissement des barres d'outils", ex);
            }
        }

        /// <summary>
        /// Flattens the tree: actions nested at any depth inside group nodes all go into the same
        /// collection, in document order.
        /// </summary>
        private void BuildActionList(XmlNode node, Int32Collection intCollectionFilter)
        {
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.Name == Action.Keyword_Action)
                {
                    Action action = CreateAction(childNode, intCollectionFilter);
                    if (action != null)
                    {
                        m_ActionCollection.Add(action);
                    }
                }
                else if (childNode.Name == Action.Keyword_Group)
                {
                    BuildActionList(childNode, intCollectionFilter);
                }
                else
                {
                    XmlParserHelper.TraceWarningUnexpectedNode(childNode);
                }
            }
        }

        /// <summary>
        /// Returns null, with a warning, when the node has no id or no Keyword_ids attribute. An
        /// action excluded by the filter is still created, from its id alone, so FindAction can
        /// still find it.
        /// </summary>
        private Action CreateAction(XmlNode node, Int32Collection intCollectionFilter)
        {
            Action action = null;
            ValueNamePairCollection atts = XmlParserHelper.GetAttributeList(node);

            // Each known attribute is taken out of the list as it is read, so whatever remains
            // afterwards counts as unexpected.
            string id = atts.GetAndRemoveFromMap(atts, Action.Keyword_id);
            if (id != null)
            {
                string strFilterAction = atts.GetAndRemoveFromMap(atts, Action.Keyword_filter);
                if (ActionAutorisee(intCollectionFilter, strFilterAction))
                {
                    Action.IDS icons;
                    icons.Ids = atts.GetAndRemoveFromMap(atts, Action.Keyword_ids);
                    icons.IdsT = atts.GetAndRemoveFromMap(atts, Action.Keyword_idsT);
                    icons.IdsLT = atts.GetAndRemoveFromMap(atts, Action.Keyword_idsLT);
                    icons.IdsD = atts.GetAndRemoveFromMap(atts, Action.Keyword_idsD);
                    icons.IdsLD = atts.GetAndRemoveFromMap(atts, Action.Keyword_idsLD);
                    // The Keyword_ids attribute is required here; the other icon, bitmap, shortcut
                    // and update attributes may be null.
                    if (icons.Ids != null)
                    {
                        Action.Bmps resources;
                        resources.Bmp = atts.GetAndRemoveFromMap(atts, Action.Keyword_bmp);
                        resources.Sbmp = atts.GetAndRemoveFromMap(atts, Action.Keyword_sbmp);
                        string shortcut = atts.GetAndRemoveFromMap(atts, Action.Keyword_shortcut);
                        string update = atts.GetAndRemoveFromMap(atts, Action.Keyword_update);

                        // Unknown attributes only produce warnings; the action is still created.
                        if (atts.Count > 0)
                        {
                            foreach (ValueNamePair pair in atts)
                            {
                                XmlParserHelper.TraceWarningUnexpectedAttribute(node, id, pair.Name);
                            }
                        }

                        ArrayList properties = new ArrayList();
                        ArrayList events = new ArrayList();
                        foreach (XmlNode childNode in node.ChildNodes)
                        {
                            if (childNode.Name == Action.Keyword_Properties)
                            {
                                // Each properties or events child becomes one Modifiers entry; a
                                // child carrying only a target attribute yields null and is
                                // dropped.
                                Action.Modifiers modifiers = CreateModifiers(XmlParserHelper.GetAttributeList(childNode));
                                if (modifiers != null)
                                {
                                    properties.Add(modifiers);
                                }
                            }
                            else if (childNode.Name == Action.Keyword_Events)
                            {
                                Action.Modifiers modifiers = CreateModifiers(XmlParserHelper.GetAttributeList(childNode));
                                if (modifiers != null)
                                {
                                    events.Add(modifiers);
                                }
                            }
                            else
                            {
                                XmlParserHelper.TraceWarningUnexpectedChildNode(id, childNode);
                            }
                        }
                        // ToArray with a type produces typed arrays; an action with no such
                        // children gets empty arrays rather than null.
                        action = new Action(id, icons, resources, shortcut, update, (Action.Modifiers[])properties.ToArray(typeof(Action.Modifiers)), (Action.Modifiers[])events.ToArray(typeof(Action.Modifiers)), m_CreationMode);
                    }
                    else
                    {
                        XmlParserHelper.TraceWarningInvalidNode(node);
                    }
                }
                else
                {
                    action = new Action(id);
                }
            }
            else
            {
                XmlParserHelper.TraceWarningInvalidNode(node);
            }

            return action;
        }

        /// <summary>
        /// Reads a semicolon-separated list of integers from the action's filter attribute. With
        /// "3;7", a filter of {7} gives true and a filter of {5} gives false. With no filter
        /// collection, an empty one, or no attribute, the action is allowed.
        /// </summary>
        private bool ActionAutorisee(Int32Collection intCollectionFilter, string strFilterAction)
        {
            if (intCollectionFilter != null && intCollectionFilter.Count > 0 && strFilterAction != null)
            {
                try
                {
                    string[] strTabFiltreTypeTache = strFilterAction.Split(';');

                    if (strTabFiltreTypeTache != null && strTabFiltreTypeTache.Length > 0)
                    {
                        foreach (var strFiltreTypeTache in strTabFiltreTypeTache)
                        {
                            // A part that is not an integer, such as the empty part in "3;",
                            // throws here. The catch below then traces it and the action is
                            // allowed, unless an earlier part has already matched.
                            int intFiltreTypeTache = int.Parse(strFiltreTypeTache);
                            if (intCollectionFilter.Contains(intFiltreTypeTache))
                            {
                                return true;
                            }
                        }

                        return false;
                    }
                }
                catch
                {
                    Traceur.Warning("Filtre action '" + strFilterAction + "' invalide.");
                }
            }

            // Reached when filtering does not apply or when parsing failed.
            return true;
        }

        /// <summary>
        /// Takes the target attribute out of the list and keeps the rest as property or event name
        /// and value pairs. Returns null when nothing but the target remains.
        /// </summary>
        private Action.Modifiers CreateModifiers(ValueNamePairCollection names_and_values)
        {
            Action.Modifiers result = new Action.Modifiers();
            for (int j = 0; j < names_and_values.Count; j++)
            {
                ValueNamePair pair = names_and_values[j];
                if (pair.Name == Action.Keyword_target)
                {
                    // Stepping the index back after RemoveAt keeps the element that shifted into
                    // this slot from being skipped.
                    names_and_values.RemoveAt(j);
                    j--;
                    // Only the first valid target is kept, and a later target attribute is traced
                    // as a duplicate. If the first value fails to parse, the type stays
                    // Unspecified and a later target can still set it.
                    if (result.TargetType == ActionTargetType.Unspecified)
                    {
                        try
                        {
                            // Enum.Parse without the ignore-case flag is case-sensitive, so the
                            // value must match a member name's case exactly.
                            result.TargetType = (ActionTargetType)Enum.Parse(typeof(ActionTargetType), pair.Value);
                        }
                        catch
                        {
                            Traceur.Warning("Valeur '" + pair.Value + "' pour l'attribut '" + pair.Name + "' invalide.");
                        }
                    }
                    else
                    {
                        Traceur.Warning("Attribut '" + pair.Name + "' définie plusieurs fois.");
                    }
                }
            }

            // The remaining list itself is stored, not a copy.
            if (names_and_values.Count > 0)
            {
                result.Pairs = names_and_values;
            }
            else
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Converts a string from the XML to the property's type, handling only string, bool, enum
        /// and object properties. Returns whether a value was assigned and traces a warning
        /// otherwise.
        /// </summary>
        private bool SetProperty(object target_control, string name, string value_)
        {
            bool commited = false;
            // GetProperty with only a name finds public properties only.
            PropertyInfo property_info = target_control.GetType().GetProperty(name);
            if (property_info != null)
            {
                // La liste ne comporte que le type des propriétés utilisée jusqu'à présent
                if (property_info.PropertyType == typeof(string))
                {
                    property_info.SetValue(target_control, value_, null);
                    commited = true;
                }
                else if (property_info.PropertyType == typeof(bool))
                {
                    // Matching against "True" and "False" ignores case, so "TRUE" sets true, while
                    // "yes" or "1" is rejected with a warning.
                    if (String.Compare(value_, bool.TrueString, true) == 0)
                    {
                        property_info.SetValue(target_control, true, null);
                        commited = true;
                    }
                    else if (String.Compare(value_, bool.FalseString, true) == 0)
                    {
                        property_info.SetValue(target_control, false, null);
                        commited = true;
                    }
                }
                else if (property_info.PropertyType.IsEnum)
                {
                    object enum_value = null;
                    try
                    {
                        // Ignores case here; Enum.Parse also accepts a numeric string, and a
                        // comma-separated list of names such as "Top, Left" for flag enums.
                        enum_value = Enum.Parse(property_info.PropertyType, value_, true);
                    }
                    catch
                    {
                        Traceur.Warning("Valeur de la property '" + name + "' non trouvée '" + value_ + "' invalide.");
                    }
                    if (enum_value != null)
                    {
                        property_info.SetValue(target_control, enum_value, null);
                        commited = true;
                    }
                }
                else if (property_info.PropertyType == typeof(object))
                {
                    // A property typed object, such as Tag, receives the raw string.
                    property_info.SetValue(target_control, value_, null);
                    commited = true;
                }

                if (!commited)
                {
                    Traceur.Warning("Type de la property '" + name + "' non supporté, ou valeur '" + value_ + "' invalide.");
                }
            }
            else
            {
                Traceur.Warning("Property '" + name + "' non implémentée par le controle.");
            }

            return commited;
        }

        /// <summary>
        /// Assigns an already typed value without conversion, so the value must suit the property's
        /// type or SetValue throws. A missing property is only traced.
        /// </summary>
        private void SetProperty(object target_control, string name, object value_)
        {
            PropertyInfo property_info = target_control.GetType().GetProperty(name);
            if (property_info != null)
            {
                // Quand on utilise l'opérateur '=' sur des lists, la référence est copiée
                // on travaille donc sur une copie pour ne pas polluer l'objet source.
                ICloneable cloneable_value = value_ as ICloneable;
                // A null value is not ICloneable and is therefore assigned as null.
                if (cloneable_value != null)
                {
                    property_info.SetValue(target_control, cloneable_value.Clone(), null);
                }
                else
                {
                    property_info.SetValue(target_control, value_, null);
                }
            }
            else
            {
                Traceur.Warning("Property '" + name + "' non implémentée par le controle.");
            }
        }

        /// <summary>
        /// Connects one named event of the control to a named method on the first callee that has
        /// it. Returns null, with a warning, when no callee has the method, the control has no such
        /// public event, or EventHooker rejects the method's signature.
        /// </summary>
        private EventHooker CreateEventHooker(object target_control, string event_name, object[] callees, string delegate_function, object parent)
        {
            EventHooker ops = null;

            object callee;
            MethodInfo method_info;

            GetCalleeAndMethod(callees, delegate_function, out callee, out method_info);

            if (callee != null && method_info != null)
            {
                EventInfo event_info = target_control.GetType().GetEvent(event_name);
                if (event_info != null)
                {
                    ops = new EventHooker();
                    // The caller does not store the returned hooker; it stays alive through the
                    // handler added to the control's event.
                    if (!ops.Hook(target_control, event_info, callee, method_info))
                    {
                        ops = null;
                    }
                }
                else
                {
                    Traceur.Warning("Event '" + event_name + "' non implémentée par le controle.");
                }
            }
            else
            {
                string msg1 = target_control.GetType().GetProperty("Tag").GetValue(target_control, null).ToString();
                Traceur.Warning("Action \"" + msg1 + "\" : Fonction '" + delegate_function + "' non implémentée par le tableau des 'callee'.");
            }

            return ops;
        }

        /// <summary>
        /// Both outputs are null when no callee matches; null entries in the array are traced and
        /// skipped.
        /// </summary>
        private void GetCalleeAndMethod(object[] callees, string delegate_function, out object selected_callee, out MethodInfo method_info)
        {
            method_info = null;
            selected_callee = null;
            int i = 0;
            int callee_count = callees != null ? callees.Length : 0;
            for (; i < callee_count; i++)
            {
                object callee = callees[i];
                if (callee != null)
                {
                    // Public and non-public instance methods are searched, so handlers may be
                    // private; static methods are not found.
                    method_info = callee.GetType().GetMethod(delegate_function, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                    if (method_info != null)
                    {
                        selected_callee = callee;
                        break;
                    }
                }
                else
                {
                    Traceur.Warning("Il y a un pointeur null dans la liste des 'callee'.");
                }
            }
        }

        /// <summary>
        /// <para>Raccroche un evenement sur une fonction delegate.</para>
        /// <para>Dans la classe déclarant les delegates, définir une méthode par event.</para>
        /// <para><code>Par exemple : private void Delegate_MouseLeave(object sender, System.EventArgs e){...}</code></para>
        /// </summary>
        private class EventHooker
        {
            /// <summary>
            /// Set only after a successful Hook, then used each time the event is raised.
            /// </summary>
            MethodInfo m_MethodToCall;
            object m_Callee;

            /// <summary>
            /// Accepts only handlers taking exactly (object, EventArgs), checked against
            /// Delegate_object_EventArgs; the handler's return type is not compared. An
            /// EventHandler delegate is added, so the event's delegate type must be EventHandler or
            /// AddEventHandler throws.
            /// </summary>
            public bool Hook(object target_control, EventInfo event_info, object callee, MethodInfo method_info)
            {
                if (target_control == null || event_info == null || callee == null || method_info == null)
                {
                    throw new ArgumentNullException();
                }

                bool result = false;
                if (DoesParametersMatch(method_info
                                         , this.GetType().GetMethod("Delegate_object_EventArgs", BindingFlags.Instance | BindingFlags.NonPublic)))
                {
                    event_info.AddEventHandler(target_control, new EventHandler(Delegate_object_EventArgs));
                    result = true;
                }

                if (result == false)
                {
                    Traceur.Warning("Pas de fonction delegate de prototype correspondant à '" + method_info.Name + "' dans '" + this.GetType().ToString() + "'.");
                }

                if (result == true)
                {
                    m_MethodToCall = method_info;
                    m_Callee = callee;
                }

                return result;
            }

            /// <summary>
            /// True only when both methods have the same number of parameters and identical types
            /// at each position. For example, (object, MouseEventArgs) does not match (object,
            /// EventArgs) even though MouseEventArgs derives from EventArgs.
            /// </summary>
            private bool DoesParametersMatch(MethodInfo method1_info, MethodInfo method2_info)
            {
                bool result = false;
                ParameterInfo[] parameter_list1 = method1_info.GetParameters();
                ParameterInfo[] parameter_list2 = method2_info.GetParameters();
                if (parameter_list1.Length == parameter_list2.Length)
                {
                    result = true;
                    for (int i = 0; i < parameter_list1.Length; i++)
                    {
                        if (parameter_list1[i].ParameterType != parameter_list2[i].ParameterType)
                        {
                            result = false;
                        }
                    }
                }
                return result;
            }

            /// <summary>
            /// Forwards the event to the stored callee method through reflection, and catches any
            /// exception so it never leaves the event handler.
            /// </summary>
            private void Delegate_object_EventArgs(object sender, System.EventArgs e)
            {
                try
                {
                    object[] args = { sender, e };
                    m_MethodToCall.Invoke(m_Callee, args);
                }
                catch (System.Exception ex)
                {
                    // MethodInfo.Invoke wraps an exception thrown by the target in a
                    // TargetInvocationException, so the inner exception is the one raised by the
                    // handler.
                    TraceException(ex.InnerException);
                }
            }

            private void TraceException(System.Exception e)
            {
                try
                {
                    Traceur.Error("Erreur à l'appel d'une fonction delegate", e);
                }
#pragma warning disable 56502
                // Ne pas propager une exeption dans une fonction delégate, peut causer une Access Viol
                catch
#pragma warning restore 56502
                {
                }
            }
        }

        /// <summary>
        /// Lorsque le menu contenant l'item passé en paranètre est affiché, 
        /// la fonction de "delegate" passée en paramètre est appelée pour mettre à jour l'item.
        /// </summary>
        private class MenuUpdateHooker
        {
            /// <summary>
            /// Lives as long as the menu that holds its event handler.
            /// </summary>
            ToolStripMenuItem m_MenuItem;
            object m_Callee;
            MethodInfo m_MethodInfo;

            public MenuUpdateHooker(ToolStripMenuItem menu_item, MenuStrip menu, object callee, MethodInfo method_info)
            {
                if (menu_item == null || menu == null || callee == null || method_info == null)
                {
                    throw new ArgumentNullException();
                }

                m_MenuItem = menu_item;
                m_Callee = callee;
                m_MethodInfo = method_info;
                // MenuActivate is raised when the menu strip is activated, so every item hooked to
                // this strip is refreshed at that moment.
                menu.MenuActivate += new EventHandler(menu_MenuActivate);
            }

            public MenuUpdateHooker(ToolStripMenuItem menu_item, ToolStripDropDown dropdown, object callee, MethodInfo method_info)
            {
                if (menu_item == null || dropdown == null || callee == null || method_info == null)
                {
                    throw new ArgumentNullException();
                }

                m_MenuItem = menu_item;
                m_Callee = callee;
                m_MethodInfo = method_info;
                // Opening is raised before the dropdown is shown, so the item is updated before it
                // appears.
                dropdown.Opening += new CancelEventHandler(dropdown_Opening);
            }

            private void menu_MenuActivate(object sender, System.EventArgs e)
            {
                InvokeUpdate();
            }

            private void dropdown_Opening(object sender, CancelEventArgs e)
            {
                InvokeUpdate();
            }

            /// <summary>
            /// The update method receives the menu item as sender. Exceptions it throws are not
            /// caught here and reach the code raising the menu event.
            /// </summary>
            private void InvokeUpdate()
            {
                object[] args = { m_MenuItem, new EventArgs() };
                m_MethodInfo.Invoke(m_Callee, args);
            }
        }

        /// <summary>
        /// Lorsque la fonction ActionManager.ToolbarUpdateHooker.DoUpdate() est appelée,
        /// la fonction de "delegate" passée en paramètre est appelée pour mettre à jour l'item.
        /// </summary>
        private class ToolbarUpdateHooker
        {
            /// <summary>
            /// Shared by every instance; 50 is only the initial capacity, and the list grows past
            /// it.
            /// </summary>
            static private readonly List<ToolbarUpdateHooker> M_UpdateList = new List<ToolbarUpdateHooker>(50);
            /// <summary>
            /// Thread that first used the type, captured once by the static constructor;
            /// construction and DoUpdate both throw InvalidOperationException on any other thread.
            /// </summary>
            static private readonly int M_ThreadId;

            static ToolbarUpdateHooker()
            {
                M_ThreadId = Thread.CurrentThread.ManagedThreadId;
            }

            /// <summary>
            /// Update les items dynamiques
            /// </summary>
            static public void DoUpdate()
            {
                if (M_ThreadId != Thread.CurrentThread.ManagedThreadId) throw new InvalidOperationException();

                // One EventArgs instance is shared by every update call of this pass.
                System.EventArgs eventArgs = new EventArgs();
                List<int> invalidIndexList = new List<int>();
                // The count is read once, so hookers added by an update function during this pass
                // are first processed on the next pass.
                int n = M_UpdateList.Count;
                for (int i = 0; i < n; ++i)
                {
                    ToolbarUpdateHooker item = M_UpdateList[i];
                    object toolbarItem = item.m_ToolbarItem.Target;
                    object callee = item.m_Callee.Target;
                    // An entry whose toolbar item or callee has been collected is dropped from the list.
                    if (item != null && toolbarItem != null && callee != null)
                    {
                        object[] args = { toolbarItem, eventArgs };
                        item.m_MethodInfo.Invoke(callee, args);
                    }
                    else
                    {
                        // On stocke les index ne plus traiter en remontant pour pouvoir les supprimer
                        invalidIndexList.Add(i);
                    }
                }
                // On nettoie la liste des items qui n'existent plus :
                n = invalidIndexList.Count;
                // Removing from the highest index down keeps lower indices valid; with dead
                // entries at 1 and 4, index 4 is removed first, then 1.
                for (int i = n - 1; i >= 0; --i)
                {
                    M_UpdateList.RemoveAt(invalidIndexList[i]);
                }
            }

            /// <summary>
            /// Weak references let the toolbar item and the callee be garbage-collected while
            /// registered; the MethodInfo is held strongly.
            /// </summary>
            private WeakReference m_ToolbarItem;
            private WeakReference m_Callee;
            private MethodInfo m_MethodInfo;

            /// <summary>
            /// Registers itself in the static list, so the caller need not keep the instance.
            /// </summary>
            public ToolbarUpdateHooker(object toolbar_item, object callee, MethodInfo method_info)
            {
                if (toolbar_item == null || callee == null || method_info == null)
                {
                    throw new ArgumentNullException();
                }

                if (M_ThreadId != Thread.CurrentThread.ManagedThreadId) throw new InvalidOperationException();

                // On utilise des weak ref, pour forcer l'utilisateur à participer à ce mécanisme de mise à jour
                // Sans hypothèse sur le temps pour libérer la mémoire, c'est une bonne façon de limiter les fuites mémoire
                m_ToolbarItem = new WeakReference(toolbar_item);
                m_Callee = new WeakReference(callee);

                m_MethodInfo = method_info;
                M_UpdateList.Add(this);
            }
        }
    }
}
