/*
 * Saves and restores the layout of DevExpress controls on a form as UTF-8 strings in the
 * CustomStates collection of an attached PersistWindowState, driven by that object's StateSaving
 * and StateRestored events. Both directions walk the control tree recursively from the form and
 * build each key from a fixed prefix plus the control's Name. Saving first clears any old entry
 * for a child and then writes a fresh one. Restoring reads entries back only where a key exists.
 * Split containers store their splitter position as decimal text, and ribbons store two entries:
 * one for the manager and one for the toolbar. PersistWindowState must be set before either event
 * fires, because its Form and CustomStates are the shared state both walks use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System.IO;
using DevExpress.XtraTreeList;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraBars.Ribbon;

namespace Babylon.PersistWindowState
{
    public sealed class PersistDevExpressState :  Component
    {
        /// <summary>
        /// GetValidName joins this prefix to a control's Name to build every CustomStates key
        /// written or read here.
        /// </summary>
        const string IDENTIFIER = "AD3C8257-81EE-4740-BC7C-45C567B88175";

        private PersistWindowState _persistWindowState = null;

        public PersistWindowState PersistWindowState
        {
            get { return _persistWindowState; }
            // Detaching from the previous instance before attaching to the new one means a
            // replaced or nulled instance no longer triggers saves or restores on this component.
            set
            {
                if (_persistWindowState != null)
                {
                    _persistWindowState.StateRestored -= persistWindowState_StateRestored;
                    _persistWindowState.StateSaving -= persistWindowState_StateSaving;
                }
                _persistWindowState = value;
                if (_persistWindowState != null)
                {
                    _persistWindowState.StateRestored += persistWindowState_StateRestored;
                    _persistWindowState.StateSaving += persistWindowState_StateSaving;
                }
            }
        }

        /// <summary>
        /// Defaults to true. When false, both walks return from the current call at a
        /// BarDockControl, so later siblings in that same container are not visited either.
        /// </summary>
        private bool _persistBarDock = true;
        [Description("Indicates whether the state of bar and docking manager items should be saved and restored")]
        [Browsable(true)]
        public bool PersistBarDock
        {
            set
            {
                _persistBarDock = value;
            }
            get
            {
                return _persistBarDock;
            }
        }

        /// <summary>
        /// Defaults to true. When false, both walks return at a TreeList, which also ends the visit
        /// of that container's remaining children.
        /// </summary>
        private bool _persistTreeList = true;
        [Description("Indicates whether the state of a TreeList should be saved and restored")]
        [Browsable(true)]
        public bool PersistTreeList
        {
            set
            {
                _persistTreeList = value;
            }
            get
            {
                return _persistTreeList;
            }
        }

        /// <summary>
        /// Runs when the attached PersistWindowState raises StateSaving, and writes this
        /// component's entries into its CustomStates.
        /// </summary>
        void persistWindowState_StateSaving(object sender, EventArgs e)
        {
            if (_persistWindowState == null)
            {
                throw new NullReferenceException("PersistWindowState property must be set. Is currently null!");
            }
            PersistDeveloperExpressControls(_persistWindowState.Form);
        }

        /// <summary>
        /// Runs after the attached PersistWindowState raises StateRestored, and applies the stored
        /// entries back to the form's controls.
        /// </summary>
        void persistWindowState_StateRestored(object sender, EventArgs e)
        {
            if (_persistWindowState == null)
            {
                throw new NullReferenceException("PersistWindowState property must be set. Is currently null!");
            }
            RestoreDeveloperExpressControls(_persistWindowState.Form);
        }

        /// <summary>
        /// For a control named "grid1", the key is the IDENTIFIER text, a dot, and "grid1".
        /// </summary>
        private string GetValidName(string name)
        {
            return string.Format("{0}.{1}", IDENTIFIER, name);
        }

        /// <summary>
        /// Recurses only into dock panels, the two panels of split containers, and controls of
        /// types not handled below. Children of grids, tree lists, bar dock controls and ribbons
        /// are not searched.
        /// </summary>
        public void RestoreDeveloperExpressControls(Control root)
        {
            foreach (Control ctrlChild in root.Controls)
            {
                if (ctrlChild is DockPanel)
                {
                    string name = GetValidName(ctrlChild.Name);
                    // A dock panel with no stored entry is skipped entirely, and so are its child
                    // controls.
                    if (!_persistWindowState.CustomStates.ContainsKey(name))
                        continue;

                    // Turns the stored string back into the UTF-8 bytes produced when the layout
                    // was saved.
                    MemoryStream backToStream = new MemoryStream(Encoding.UTF8.GetBytes(_persistWindowState.CustomStates[name]));
                    DockManager dockManager = (ctrlChild as DockPanel).DockManager;
                    if (dockManager != null)
                    {
                        // The layout is restored through the panel's DockManager, so it covers
                        // every panel that manager owns, not just this one.
                        dockManager.RestoreLayoutFromStream(backToStream);
                        RestoreDeveloperExpressControls(ctrlChild);
                        //remove child states
                        foreach (DockPanel dockPane in dockManager.Panels)
                        {
                            // Dropping the keys of all panels of this manager makes later sibling
                            // panels of the same manager fail their ContainsKey check, so the
                            // manager layout is not restored twice.
                            if (_persistWindowState.CustomStates.ContainsKey(GetValidName(dockPane.Name)))
                            {
                                _persistWindowState.CustomStates.Remove(GetValidName(dockPane.Name));
                            }
                        }
                    }
                }
                else if (ctrlChild is SplitContainerControl)
                {
                    string name = GetValidName(ctrlChild.Name);
                    // A stored value such as "250" sets SplitterPosition to 250. Text that is not
                    // an integer makes int.Parse throw.
                    if (!_persistWindowState.CustomStates.ContainsKey(name))
                        continue;

                    (ctrlChild as SplitContainerControl).SplitterPosition = int.Parse(_persistWindowState.CustomStates[GetValidName(ctrlChild.Name)]);
                    RestoreDeveloperExpressControls((ctrlChild as SplitContainerControl).Panel1);
                    RestoreDeveloperExpressControls((ctrlChild as SplitContainerControl).Panel2);
                }
                else if (ctrlChild is GridControl)
                {
                    string name = GetValidName(ctrlChild.Name);
                    // Only the grid's first view is restored, matching the save.
                    if (_persistWindowState.CustomStates.ContainsKey(name))
                    {
                        MemoryStream backToStream = new MemoryStream(Encoding.UTF8.GetBytes(_persistWindowState.CustomStates[GetValidName(ctrlChild.Name)]));
                        (ctrlChild as GridControl).Views[0].RestoreLayoutFromStream(backToStream);
                    }
                }
                else if (ctrlChild is TreeList)
                {
                    if (!_persistTreeList)
                    {
                        return;
                    }
                    string name = GetValidName(ctrlChild.Name);
                    if (_persistWindowState.CustomStates.ContainsKey(name))
                    {
                        MemoryStream backToStream = new MemoryStream(Encoding.UTF8.GetBytes(_persistWindowState.CustomStates[name]));
                        (ctrlChild as TreeList).RestoreLayoutFromStream(backToStream);
                    }
                }
                else if (ctrlChild is BarDockControl)
                {
                    if (!_persistBarDock)
                    {
                        return;
                    }
                    string name = GetValidName(ctrlChild.Name);
                    if (_persistWindowState.CustomStates.ContainsKey(name))
                    {
                        MemoryStream backToStream = new MemoryStream(Encoding.UTF8.GetBytes(_persistWindowState.CustomStates[name]));
                        (ctrlChild as BarDockControl).Manager.RestoreFromStream(backToStream);
                    }
                }
                else if (ctrlChild is RibbonControl)
                {
                    if (!_persistRibbonControl)
                    {
                        return;
                    }
                    string name = GetValidName(ctrlChild.Name);
                    if (_persistWindowState.CustomStates.ContainsKey(name))
                    {
                        MemoryStream backToStream = new MemoryStream(Encoding.UTF8.GetBytes(_persistWindowState.CustomStates[name]));
                        (ctrlChild as RibbonControl).Manager.RestoreLayoutFromStream(backToStream);
                    }
                    // The toolbar layout sits under a second key, the control key followed by
                    // "_toolbar", and is restored independently of the manager entry.
                    if (_persistWindowState.CustomStates.ContainsKey(name + _toolbarName))
                    {
                        MemoryStream backToStream = new MemoryStream(Encoding.UTF8.GetBytes(_persistWindowState.CustomStates[name + _toolbarName]));
                        (ctrlChild as RibbonControl).Toolbar.RestoreLayoutFromStream(backToStream);
                    }
                }
                else
                {
                    RestoreDeveloperExpressControls(ctrlChild);
                }
            }
        }

        /// <summary>
        /// Defaults to true and is checked by both walks before any ribbon work. Like the other
        /// flags, a false value returns from the current call.
        /// </summary>
        private bool _persistRibbonControl = true;
        /// <summary>
        /// For a ribbon named "ribbon1", the toolbar key is the "ribbon1" key with "_toolbar"
        /// appended.
        /// </summary>
        private const String _toolbarName = "_toolbar";

        /// <summary>
        /// Called from the StateSaving handler with the form as root. Every CustomStates key it
        /// writes uses GetValidName, so restore finds the same entries.
        /// </summary>
        private void PersistDeveloperExpressControls(Control root)
        {
            foreach (Control ctrlChild in root.Controls)
            {
                // Both keys are cleared for every child, including plain containers that get no
                // entry, so the Add calls below never meet an existing key from an earlier save.
                string name = GetValidName(ctrlChild.Name);
                if (_persistWindowState.CustomStates.ContainsKey(name))
                {
                    _persistWindowState.CustomStates.Remove(name);
                }
                if (_persistWindowState.CustomStates.ContainsKey(name + _toolbarName))
                {
                    _persistWindowState.CustomStates.Remove(name + _toolbarName);
                }

                if (ctrlChild is DockPanel)
                {
                    // The manager writes its layout into an in-memory stream. Its bytes are then
                    // decoded as UTF-8 text for storage, which RestoreDeveloperExpressControls
                    // reverses with Encoding.UTF8.GetBytes.
                    MemoryStream sMem = new MemoryStream();
                    (ctrlChild as DockPanel).DockManager.SaveLayoutToStream(sMem);
                    _persistWindowState.CustomStates.Add(name, Encoding.UTF8.GetString(sMem.ToArray()));

                    // Child controls inside the panel are saved after the manager layout,
                    // mirroring the restore order.
                    PersistDeveloperExpressControls(ctrlChild);
                }
                else if (ctrlChild is SplitContainerControl)
                {
                    // The position is stored as decimal text, for example "250", which restore
                    // reads back with int.Parse.
                    _persistWindowState.CustomStates.Add(name, (ctrlChild as SplitContainerControl).SplitterPosition.ToString());
                    PersistDeveloperExpressControls((ctrlChild as SplitContainerControl).Panel1);
                    PersistDeveloperExpressControls((ctrlChild as SplitContainerControl).Panel2);
                }
                else if (ctrlChild is GridControl)
                {
                    MemoryStream sMem = new MemoryStream();
                    (ctrlChild as GridControl).Views[0].SaveLayoutToStream(sMem);
                    // Only Views[0] is saved, so any other views of the grid keep no state.
                    _persistWindowState.CustomStates.Add(name, Encoding.UTF8.GetString(sMem.ToArray()));
                }
                else if (ctrlChild is TreeList)
                {
                    if(!_persistTreeList)
                    {
                        return;
                    }
                    MemoryStream sMem = new MemoryStream();
                    (ctrlChild as TreeList).SaveLayoutToStream(sMem);
                    _persistWindowState.CustomStates.Add(name, Encoding.UTF8.GetString(sMem.ToArray()));
                }
                else if (ctrlChild is BarDockControl)
                {
                    if (!_persistBarDock)
                    {
                        return;
                    }
                    // The entry for this key was removed at the top of the loop, so the manager
                    // layout is written here.
                    if (!_persistWindowState.CustomStates.ContainsKey(name))
                    {
                        MemoryStream sMem = new MemoryStream();
                        (ctrlChild as BarDockControl).Manager.SaveToStream(sMem);
                        _persistWindowState.CustomStates.Add(name, Encoding.UTF8.GetString(sMem.ToArray()));
                    }
                }
                else if (ctrlChild is RibbonControl)
                {
                    if(!_persistRibbonControl)
                    {
                        return;
                    }
                    MemoryStream sMem = new MemoryStream();
                    (ctrlChild as RibbonControl).Manager.SaveLayoutToStream(sMem);
                    _persistWindowState.CustomStates.Add(name, Encoding.UTF8.GetString(sMem.ToArray()));
                    // A fresh stream is needed here so the toolbar entry holds only the toolbar
                    // layout and not the manager bytes written before it.
                    sMem = new MemoryStream();
                    (ctrlChild as RibbonControl).Toolbar.SaveLayoutToStream(sMem);
                    _persistWindowState.CustomStates.Add(name + _toolbarName, Encoding.UTF8.GetString(sMem.ToArray()));
                }
                else
                {
                    // Controls of other types are not saved themselves, but their children are
                    // searched for supported controls.
                    PersistDeveloperExpressControls(ctrlChild);
                }
            }
        }
    }
}
