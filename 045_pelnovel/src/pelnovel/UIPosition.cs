/*
 * Remembers a form's screen position per user under HKEY_CURRENT_USER and restores it the next
 * time. The constructors hook the hosting form's events: Load restores the saved position clamped
 * to the saved screen's working area, LocationChanged keeps the latest and previous positions and
 * window states, and Deactivate and FormClosed save the position relative to the screen's working
 * area together with that screen's device name. The control passed in must already sit on a form,
 * because FindForm is called in the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Windows.Forms.VisualStyles;


namespace pelnovel
{
    public class UIPosition
    {
        Control UI = new Control();
        /// <summary>
        /// winPos is the latest location seen by LocationChanged and winPosTmp the one before it;
        /// state and stateTmp track window state the same way, so save can fall back to the
        /// position held before minimizing.
        /// </summary>
        Point winPos = new Point();
        Point winPosTmp = new Point();
        FormWindowState state;
        FormWindowState stateTmp;
        string path;
        /// <summary>
        /// Registry base path shared by all instances; each form gets its own subkey named by
        /// getRegPath.
        /// </summary>
        static string spath = StringTableLoader.GetString(12035);
        public UIPosition(Control ctrl)
        {
            this.UI = ctrl;
            // ctrl must already be placed on a form; otherwise FindForm gives null and the next
            // line throws.
            Form form = ctrl.FindForm() as Form;
            form.FormClosed += new FormClosedEventHandler(form_FormClosed);
            form.Load += new EventHandler(form_Load);
            form.Deactivate += new EventHandler(form_Deactivate);
            form.LocationChanged += new EventHandler(form_LocationChanged);
            // This overload always fixes the size; the other makes it optional.
            fixSize();
        }
        public UIPosition(Control ctrl, bool enambleFixedSize)
        {
            this.UI = ctrl;
            Form form = ctrl.FindForm() as Form;
            form.FormClosed += new FormClosedEventHandler(form_FormClosed);
            form.Load += new EventHandler(form_Load);
            form.Deactivate += new EventHandler(form_Deactivate);
            form.LocationChanged += new EventHandler(form_LocationChanged);

            if (enambleFixedSize)
            {
                fixSize();
            }
        }
        private void fixSize()
        {
            // Equal minimum and maximum sizes stop the user resizing the control.
            UI.MinimumSize = UI.Size; UI.MaximumSize = UI.Size;
        }
        private void form_Load(object sender, EventArgs e)
        {
            resize(UI);
            // Both state fields start at the loaded window state so the first LocationChanged
            // shift has a valid previous state.
            state = UI.FindForm().WindowState;
            stateTmp = UI.FindForm().WindowState;
        }
        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            save(UI);
        }
        private void form_Deactivate(object sender, EventArgs e)
        {
            save(UI);
        }
        private void form_LocationChanged(object sender, EventArgs e)
        {
            // Shifts history before recording: e.g. in Normal at (100,50), minimizing gives
            // winPosTmp (100,50), state Normal, stateTmp Minimized.
            winPosTmp = winPos;
            winPos = UI.Location;
            state = stateTmp;
            stateTmp = UI.FindForm().WindowState;
        }
        private void resize(Control uiControl)
        {
            Screen[] screens = Screen.AllScreens;
            if (screens.Length >= 1)
            {
                int height = Screen.PrimaryScreen.WorkingArea.Height;
                int width = Screen.PrimaryScreen.WorkingArea.Width;
                Screen currentScreen = Screen.PrimaryScreen;

                // Default position is one fifth of the primary working area, e.g. a 1920×1040 area
                // gives (384, 208).
                int pc = 5;
                int edge = 20;
                Point lastPos = new Point(width / pc, height / pc);
                Point pos = new Point(width / pc, height / pc);
                string lastDN = string.Empty;

                this.path = getRegPath(uiControl);
                // On failure the default position is kept and no clamping is done.
                bool b = getWinPos(this.path, ref lastPos, ref lastDN);
                if (b)
                {
                    bool scr = false;
                    // Only a saved device name matching a current screen makes that screen's
                    // working area and the saved position apply; otherwise the default position on
                    // the primary screen stays.
                    foreach (Screen s in screens)
                    {
                        if (s.DeviceName.Equals(lastDN))
                        {
                            scr = true;
                            height = s.WorkingArea.Height;
                            width = s.WorkingArea.Width;
                            currentScreen = s; pos = lastPos;
                        }
                    }
                    if (!scr) lastDN = screens[0].DeviceName;

                    // A saved X more than 20 px past the right edge becomes width minus the
                    // control width, e.g. 1950 on a 1920-wide area gives 1520 for a 400-wide form;
                    // below −20 it becomes 0; Y works likewise.
                    if (pos.X > width - edge) { pos.X = width - uiControl.Width; }
                    else if (pos.X < -edge) { pos.X = 0; }
                    if (pos.Y > height - edge) { pos.Y = height - uiControl.Height; }
                    else if (pos.Y < -edge) { pos.Y = 0; }
                }
                // Saved positions are relative to the working area, so the screen's Left and Top
                // are added back.
                pos.X = pos.X + currentScreen.WorkingArea.Left;
                pos.Y = pos.Y + currentScreen.WorkingArea.Top;
                uiControl.Location = pos;
            }
        }

        private void save(Control uiControl)
        {
            bool b = false;
            // When not minimized the current Location is saved; when minimized, the position held
            // before minimizing is used if it was recorded in a non-minimized state, otherwise
            // nothing is saved.
            if (uiControl.FindForm().WindowState != FormWindowState.Minimized) { b = true; }
            bool fromTmp = false;
            if (!b)
            {
                b = (!winPosTmp.IsEmpty && state != FormWindowState.Minimized);
                if (!b) return;
                fromTmp = true;
            }
            Screen sc = Screen.FromControl(uiControl);

            Point p;
            // The position is stored relative to the screen's working area so it can be restored onto the
            // same screen wherever that screen sits later.
            if (fromTmp) { p = new Point(winPosTmp.X - sc.WorkingArea.Left, winPosTmp.Y - sc.WorkingArea.Top); }
            else { p = new Point(uiControl.Location.X - sc.WorkingArea.Left, uiControl.Location.Y - sc.WorkingArea.Top); }
            // Uses the key name worked out in resize when the form loaded.
            setWinPos(this.path, p, sc);
        }

        private string getRegPath(Control uiControl)
        {
            // The key name is the text before the first comma; a Form's ToString gives its type
            // name followed by ", Text: ...", so the type name is used.
            string tlName = uiControl.TopLevelControl.ToString();
            string name = tlName.Split(',')[0];
            return name;
        }

        bool setWinPos(string formName, Point p, Screen screen)
        {
            bool b = false;
            try
            {
                // CreateSubKey opens or creates the key; any exception makes this return false.
                RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(UIPosition.spath + StringTableLoader.GetString(11865) + formName);
                registryKey.SetValue(StringTableLoader.GetString(11894), p.X);
                registryKey.SetValue(StringTableLoader.GetString(9055), p.Y);
                registryKey.SetValue(StringTableLoader.GetString(9047), screen.DeviceName);
                b = true;
            }
            catch (Exception)
            {
                b = false;
            }
            return b;
        }

        bool getWinPos(string formName, ref Point p, ref string dn)
        {
            bool b = false;
            try
            {
                // A null key means nothing was saved yet, so resize keeps its default.
                RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(UIPosition.spath + StringTableLoader.GetString(11865) + formName);
                if (registryKey == null) return false;
                // The casts expect integer values as setWinPos stores them; a missing or
                // other-typed value throws and the catch returns false.
                p.X = (int)registryKey.GetValue(StringTableLoader.GetString(11894));
                p.Y = (int)registryKey.GetValue(StringTableLoader.GetString(9055));
                dn = (string)registryKey.GetValue(StringTableLoader.GetString(9047));
                // X and Y are already written into p here, but resize ignores them when false is
                // returned.
                if (dn == null) return false;
                b = true;
            }
            catch (Exception)
            {
                b = false;
            }
            return b;
        }
    }

}
