/*
 * Remembers a form's screen position across runs in the current user's registry and puts the form
 * back there on the next load. The constructor needs a control already placed on a form, because
 * FindForm's result is used without a null check. Load restores the position and records the
 * window state. LocationChanged keeps the last two locations and window states, and Deactivate and
 * FormClosed save the position. The position is stored relative to the screen's working area
 * together with that screen's device name, and on restore it is pulled back onto the screen if it
 * lies too far outside it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace pelnovel
{
    public class UIPosition
    {
        public UIPosition(Control ctrl)
        {
            _Parent         = ctrl;
            Form _ParentForm= ctrl.FindForm();
            _ParentForm.FormClosed  += new FormClosedEventHandler(_ParentForm_FormClosed);
            _ParentForm.Load        += new EventHandler(_ParentForm_Load);
            _ParentForm.Deactivate  += new EventHandler(_ParentForm_Deactivate);
            _ParentForm.LocationChanged
                                    += new EventHandler(_ParentForm_LocationChanged);
            // This constructor always locks the size; the two-argument one makes the lock
            // optional.
            SettingFixedSize();
        }

        public UIPosition(Control ctrl, bool enambleFixedSize)
        {
            _Parent         = ctrl;
            Form _ParentForm= ctrl.FindForm();
            _ParentForm.FormClosed  += new FormClosedEventHandler(_ParentForm_FormClosed);
            _ParentForm.Load        += new EventHandler(_ParentForm_Load);
            _ParentForm.Deactivate  += new EventHandler(_ParentForm_Deactivate);
            _ParentForm.LocationChanged += new EventHandler(_ParentForm_LocationChanged);
            if (enambleFixedSize)
                SettingFixedSize();
        }

        private void SettingFixedSize()
        {
            // Setting the minimum and maximum to the current size stops the user from resizing the
            // form.
            _Parent.MinimumSize  = _Parent.Size;
            _Parent.MaximumSize  = _Parent.Size;
        }
        private void _ParentForm_Load(object sender, EventArgs e)
        {
            var checkWindow = _Parent;
            SafeLocation(checkWindow);
            // Both states start from the load-time state, so the first LocationChanged shifts in a
            // defined value.
            _SaveWindowState        = _Parent.FindForm().WindowState;
            _LoadWindowState        = _Parent.FindForm().WindowState;
        }

        private void _ParentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveUIPosition(_Parent);
        }

        private void _ParentForm_Deactivate(object sender, EventArgs e)
        {
            SaveUIPosition(_Parent);
        }

        private void _ParentForm_LocationChanged(object sender, EventArgs e)
        {
            // Minimizing also raises LocationChanged, so the location and state from before that
            // move stay available to SaveUIPosition.
            _PrevFormPosition           = _FormPosition;
            _FormPosition               = _Parent.Location;
            _SaveWindowState            = _LoadWindowState;
            _LoadWindowState            = _Parent.FindForm().WindowState;
        }

        /// <summary>
        /// バウンディング処理
        /// </summary>
        private void SafeLocation(Control ctrl)
        {
            Screen[] allScreens         = Screen.AllScreens;
            if (allScreens.Length       < 1)
                return;
            Rectangle displayArea       = Screen.PrimaryScreen.WorkingArea;
            int checkY                  = displayArea.Height;
            int width                   = Screen.PrimaryScreen.WorkingArea.Width;
            Screen _PrimaryScreen       = Screen.PrimaryScreen;
            int coordinateDivision      = 5;
            int bounder                 = 20;
            // The default is one fifth into the primary working area: a 1920x1040 area gives (384,
            // 208).
            Point Zero_Point            = new Point(width / coordinateDivision, checkY  / coordinateDivision);
            Point origin                = new Point(width / coordinateDivision, checkY  / coordinateDivision);
            string _preScrnName         = string.Empty;
            _E_Position                 = CreateKey(ctrl);
            if (ReadRegistry(_E_Position, ref Zero_Point, ref _preScrnName))
            {
                bool _isRegame  = false;
                foreach (Screen scrn in allScreens)
                {
                    // A saved screen is used only if a screen with the same device name is still
                    // present; otherwise the default origin and the primary screen's size are
                    // kept.
                    if (scrn.DeviceName.Equals(_preScrnName))
                    {
                        _isRegame           = true;
                        checkY              = scrn.WorkingArea.Height;
                        width               = scrn.WorkingArea.Width;
                        _PrimaryScreen      = scrn;
                        origin              = Zero_Point;
                    }
                }
                if (!_isRegame)
                    _preScrnName    = allScreens[0].DeviceName;
                // A saved X more than 20 pixels past the right edge is moved so the form fits:
                // with a width of 1920, a saved X of 1910 and a 600-wide form, X becomes 1320. An
                // X more than 20 pixels off the left edge becomes 0. Y is handled the same way.
                if (origin.X         >  width  - bounder)
                    origin.X         = width  - ctrl.Width;
                else if (origin.X    < -bounder)
                    origin.X         = 0;
                if (origin.Y         >  checkY - bounder)
                    origin.Y         = checkY - ctrl.Height;
                else if (origin.Y    < -bounder)
                    origin.Y         = 0;
            }
            // This turns the working-area-relative point back into screen coordinates for the
            // chosen screen.
            origin.X            += _PrimaryScreen.WorkingArea.Left;
            origin.Y            += _PrimaryScreen.WorkingArea.Top;

            ctrl.Location        = origin;
        }

        private void SaveUIPosition(Control c)
        {
            bool isMinimumSize = false;
            FormWindowState current = c.FindForm().WindowState;
            // When the form is minimized, the position from before the minimize is saved instead.
            // Nothing is saved if no such position was recorded, or if the state before that move
            // was also minimized.
            if (current == FormWindowState.Minimized)
            {
                if (_PrevFormPosition.IsEmpty)
                    return;
                if (_SaveWindowState == FormWindowState.Minimized)
                    return;
                isMinimumSize = true;
            }
            Screen.GetWorkingArea(c);
            var screen = Screen.FromControl(c);
            // Saved relative to the working area, as it is restored.
            Point originPoint;
            if (isMinimumSize)
                originPoint = new Point(_PrevFormPosition.X - screen.WorkingArea.Left,
                                        _PrevFormPosition.Y - screen.WorkingArea.Top);
            else
                originPoint = new Point(c.Location.X - screen.WorkingArea.Left,
                                        c.Location.Y - screen.WorkingArea.Top);
            // The result is ignored, so a failed write is silent.
            SaveRegistry(_E_Position, originPoint, screen);
        }


        private string CreateKey(Control ctrl)
        {
            // For a Form, the text after the first comma is the caption, so the key is just the
            // type name and every form of one type shares one entry.
            string _key = ctrl.TopLevelControl.ToString();
            return _key.Split(',')[0];
        }

        private bool SaveRegistry(string keyName, Point p, Screen scrn)
        {
            bool ret            = false;
            try
            {
                // Opens the key or creates it; any exception makes the method return false.
                Microsoft.Win32.RegistryKey regKey  = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(hKey + @"\" + keyName);
                regKey.SetValue(@"WindowPosX", p.X);
                regKey.SetValue(@"WindowPosY", p.Y);
                regKey.SetValue(@"ScreenName", scrn.DeviceName);
                ret = true;
            }
            catch (Exception)
            {
                ret = false;
            }

            return ret;
        }

        private bool ReadRegistry(string keyName, ref Point p, ref string scrn)
        {
            bool ret            = false;
            try
            {
                Microsoft.Win32.RegistryKey regKey  = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(hKey + @"\" + keyName);
                if (regKey == null)
                    return false;
                // A missing value unboxes null and throws, which is caught as false. p may already
                // be partly updated by then, but callers use it only on true.
                p.X                 = (int)regKey.GetValue(@"WindowPosX");
                p.Y                 = (int)regKey.GetValue(@"WindowPosY");
                scrn                = (string)regKey.GetValue(@"ScreenName");
                // A missing screen name counts as no saved entry, even though the point was read.
                if (scrn == null)
                    return false;
                ret = true;
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// All forms' entries sit under this one current-user path, one subkey per form key.
        /// </summary>
        private static string    hKey           = @"Software\pelnovel\UIPosition";
        /// <summary>
        /// This is set during Load and reused by every later save.
        /// </summary>
        private string              _E_Position;
        private FormWindowState     _SaveWindowState;
        private FormWindowState     _LoadWindowState;
        private Control             _Parent           = new Control();
        private Point               _FormPosition     = default(Point);
        private Point               _PrevFormPosition = default(Point);
    }
}
