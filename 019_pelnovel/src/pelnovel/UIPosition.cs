using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;

namespace pelnovel
{
    // Сохранение и восстановление позиции формы
    public class UIPosition
    {
        private Control ctrl = new Control();
        private Point saveLocation = new Point();
        private Point loadedLocation = new Point();
        private FormWindowState saveWindowState;
        private FormWindowState loadedWindowState;
        static private string subKeyName = @"SOFTWARE\Tekla\Unyversal\Location\";
        private string formName;

        public UIPosition(Control ctrl)
        {
            // Сразу введем в класс указатель на контрол для работы с ним
            this.ctrl = ctrl;

            // Далее правки и контроли над окном осуществляются только с формой, потому как только ее можно закрыть\открыть\переместить)
            Form form = ctrl.FindForm();
            // И уже в окне задаем контроль размера и перемещения
            // Если пользователь нажал esс или закрыл форму вручную, сразу сохраняем указатели
            form.FormClosed += new FormClosedEventHandler(form_FormClosed);
            // Восстанавливаем позицию формы при её открытии
            form.Load += new EventHandler(form_Load);
            // Сохраняем позицию формы при потере фокуса
            form.Deactivate += new EventHandler(form_Deactivate);
            // Запоминаем позиции формы при её перемещении
            form.LocationChanged += new EventHandler(form_LocationChanged);

            SetSizeForm();
        }

        /// <summary>
        /// Unlike the one-argument constructor, this one locks the size only when asked; the
        /// one-argument form always locks it. The form must already be reachable through FindForm,
        /// or subscribing to its events fails.
        /// </summary>
        public UIPosition(Control ctrl, bool enambleFixedSize)
        {
            // Сразу введем в класс указатель на контрол для работы с ним
            this.ctrl = ctrl;

            // Далее правки и контроли над окном осуществляются только с формой, потому как только ее можно закрыть\открыть\переместить)
            Form form = ctrl.FindForm();
            // И уже в окне задаем контроль размера и перемещения
            // Если пользователь нажал esс или закрыл форму вручную, сразу сохраняем указатели
            form.FormClosed += new FormClosedEventHandler(form_FormClosed);
            // Восстанавливаем позицию формы при её открытии
            form.Load += new EventHandler(form_Load);
            // Сохраняем позицию формы при потере фокуса
            form.Deactivate += new EventHandler(form_Deactivate);
            // Запоминаем позиции формы при её перемещении
            form.LocationChanged += new EventHandler(form_LocationChanged);
            //сделать размер формы фиксированным
            if (enambleFixedSize)
                SetSizeForm();
        }
        /// <summary>
        /// Minimum and maximum are both set to the current size, so the size must be final before
        /// this runs or the form stays locked at a smaller one.
        /// </summary>
        private void SetSizeForm()
        {
            // делаем размер формы фиксированным
            ctrl.MinimumSize = ctrl.Size;
            ctrl.MaximumSize = ctrl.Size;
        }

        // Пересчитуем координаты формы
        private void form_Load(object sender, EventArgs e)
        {
            // Вычисляем последнюю позицию окна и проверяем ее корректность
            LoadLocation();

            // Запоминаем состояние окна
            loadedWindowState = ctrl.FindForm().WindowState;
            // Both the loaded and saved states start equal, so a later minimize can be checked
            // against the state before it.
            saveWindowState = ctrl.FindForm().WindowState;
        }

        // Сохраняем координаты формы
        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveLocation();
        }

        // Сохраняем координаты формы
        private void form_Deactivate(object sender, EventArgs e)
        {
            SaveLocation();
        }

        /// <summary>
        /// Keeps two positions: the current one and the one before the last move. Minimizing moves
        /// the window off screen, so SaveLocation falls back to the older pair to store where the
        /// window was before that.
        /// </summary>
        private void form_LocationChanged(object sender, EventArgs e)
        {
            loadedLocation = saveLocation;
            saveLocation = ctrl.Location;
            loadedWindowState = saveWindowState;
            saveWindowState = ctrl.FindForm().WindowState;
        }

        // Вычисляем последнюю позицию окна и проверяем ее корректность
        private void LoadLocation()
        {
            // With no screens reported nothing is set, and the form keeps its default location.
            Screen[] screens = Screen.AllScreens;
            if (screens.Length < 1)
                return;
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            int screenHeight = workingArea.Height;
            int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            Screen shownScreen = Screen.PrimaryScreen;
            const int screenDivider = 5;
            const int screenTresholdPosming = 20;
            // The default position is one fifth into the primary working area, for example
            // 1920x1040 gives (384, 208). It is used when nothing is stored or the stored screen
            // is gone.
            Point storedLocation = new Point(screenWidth / screenDivider, screenHeight / screenDivider);
            Point loaded = new Point(screenWidth / screenDivider, screenHeight / screenDivider);
            string loadDeviceName = String.Empty;
            formName = GetFormName(ctrl);
            if (LoadPositionState(formName, ref storedLocation, ref loadDeviceName))
            {
                bool deviceNameIsExist = false;
                foreach (Screen screen in screens)
                {
                    if (screen.DeviceName.Equals(loadDeviceName))
                    {
                        deviceNameIsExist = true;
                        screenHeight = screen.WorkingArea.Height;
                        screenWidth = screen.WorkingArea.Width;
                        shownScreen = screen;
                        // A stored position is used only when its screen still exists. Otherwise
                        // the default fifth-of-primary point stays in place.
                        loaded = storedLocation;
                    }
                }
                // This reassignment only changes the local name and does not move the window. The
                // primary screen still sets the bounds.
                if (!deviceNameIsExist)
                    loadDeviceName = screens[0].DeviceName;

                // если X координата выходит за экран
                if (loaded.X > screenWidth - screenTresholdPosming)
                    loaded.X = screenWidth - ctrl.Width;
                // если X координата отрицательна
                else if (loaded.X < -screenTresholdPosming)
                    loaded.X = 0;
                // если Y координата выходит за экран
                if (loaded.Y > screenHeight - screenTresholdPosming)
                    loaded.Y = screenHeight - ctrl.Height;
                // если Y координата отрицательна
                else if (loaded.Y < -screenTresholdPosming)
                    loaded.Y = 0;
            }
            // Stored coordinates are relative to their screen's working area, so the area's origin
            // is added back to get desktop coordinates.
            loaded.X = loaded.X + shownScreen.WorkingArea.Left;
            loaded.Y = loaded.Y + shownScreen.WorkingArea.Top;
            ctrl.Location = loaded;
        }
        // Сохранить позицию формы 
        private void SaveLocation()
        {
            // Окно свернуто? Тогда сохраняем позицию, которая была до сворачивания
            bool usePreviousLocation = false;
            // A minimized window has no useful location, so the position from before the last move
            // is stored instead.
            if (ctrl.FindForm().WindowState == FormWindowState.Minimized)
            {
                // No earlier move has been recorded yet, so there is nothing valid to save and the
                // registry keeps its old value.
                if (loadedLocation.IsEmpty)
                    return;
                // окно было свернуто и раньше? тогда выходим из процедуры сохраняя старые данные
                if (loadedWindowState == FormWindowState.Minimized)
                    return;
                usePreviousLocation = true;
            }
            // Определяем рабочую область и экран, на котором находится окно
            Screen.GetWorkingArea(ctrl);
            Screen screen = Screen.FromControl(ctrl);
            Point newSaveLocation;
            if (usePreviousLocation)
            {
                // Coordinates are stored relative to the screen's working area, to match the
                // offset LoadLocation adds back.
                newSaveLocation = new Point(loadedLocation.X - screen.WorkingArea.Left, loadedLocation.Y - screen.WorkingArea.Top);
            }
            else
            {
                newSaveLocation = new Point(ctrl.Location.X - screen.WorkingArea.Left, ctrl.Location.Y - screen.WorkingArea.Top);
            }
            SavePositionState(formName, newSaveLocation, screen);
        }
        // Изъять имя формы из контрола
        private string GetFormName(Control theCtrl)
        {
            // The form's text follows its type name after a comma, so only the part before the
            // first comma is used as the registry key. This keeps the key the same when the
            // caption changes.
            string theFormName = theCtrl.TopLevelControl.ToString();
            theFormName = theFormName.Split(',')[0];
            return theFormName;
        }

        private bool SavePositionState(string name, Point value, Screen screen)
        {
            bool retVal = false;
            try
            {
                // Any failure, such as a registry access error, is swallowed and reported only
                // through the false return.
                RegistryKey key = Registry.CurrentUser.CreateSubKey(subKeyName + @"\" + name);
                key.SetValue("X", value.X);
                key.SetValue("Y", value.Y);
                key.SetValue("DeviceName", screen.DeviceName);
                retVal = true;
            }
            catch (Exception)
            {
                retVal = false;
            }
            return retVal;
        }

        private bool LoadPositionState(string name, ref Point value, ref string screenName)
        {
            bool retVal = false;
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(subKeyName + @"\" + name);
                if (key == null)
                    return false;
                // A missing or non-integer value throws an invalid cast, which is caught and
                // turned into false, so the caller falls back to the default position.
                value.X = (int)key.GetValue("X");
                value.Y = (int)key.GetValue("Y");
                screenName = (string)key.GetValue("DeviceName");
                // The device name is required, because without it the stored coordinates cannot be
                // tied to a screen.
                if (screenName == null)
                    return false;
                retVal = true;
            }
            catch (Exception)
            {
                retVal = false;
            }
            return retVal;
        }

    }
}
