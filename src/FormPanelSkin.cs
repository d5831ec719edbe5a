/*
 * Shows a live, clickable picture of a panel front for one IxdeRia.WCF.Panel. Its background image
 * is chosen from _fmTray._nOEMId and the default UI culture, with LED bulbs, a four-line LCD label
 * and hidden buttons placed over it. On load the form enables LED/display status for the panel
 * through the WCF proxy. A 500 ms timer then polls that status and copies the LCD text and LED
 * states onto the controls. Closing stops the timer and disables the status again, and a failed
 * poll closes the form. Mouse moves and clicks hit-test the cursor against child controls by name
 * and send the matching PanelCmd through the same proxy.
 */
namespace IxdeRia
{
    using IxdeRia.WCF;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Form that mirrors one panel's LEDs and LCD and turns clicks on the picture into panel
    /// commands. It depends on _fmTray.WcfProxy for every status poll and command.
    /// </summary>
    public class FormPanelSkin : Form
    {
        /// <summary>
        /// Latest status snapshot, overwritten through the out parameter on every timer tick and
        /// read only within that same tick.
        /// </summary>
        private PanelLedDisplayStatus _pds;
        private SolidBrush _brushRed = new SolidBrush(Color.Red);
        private SolidBrush _brushYellow = new SolidBrush(Color.Yellow);
        private SolidBrush _brushGreen = new SolidBrush(Color.Green);
        /// <summary>
        /// Owner of the WCF proxy and of _nOEMId, which picks the skin family in the constructor.
        /// </summary>
        private FormTray _fmTray;
        /// <summary>
        /// Panel shown by this form: its Id keys the status calls, the whole object goes with each
        /// command, Description becomes the title and its image becomes the window icon.
        /// </summary>
        private IxdeRia.WCF.Panel _panel;
        /// <summary>
        /// Container created in InitializeComponent that owns the timer and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Poll timer, enabled with a 500 ms interval in InitializeComponent, so it needs no
        /// explicit Start. It is also the blink clock: a blinking LED flips once per tick.
        /// </summary>
        private System.Windows.Forms.Timer timerDisplayUpdate;
        /// <summary>
        /// LCD text area; it starts hidden and is shown by the first poll that finds the panel
        /// online.
        /// </summary>
        private Label lbScreen;
        /// <summary>
        /// The bt* buttons are hidden, but GetControlUnderMouse still hits them by bounds, so they
        /// act as click areas over the skin image. GetButtonAtPosition matches them by Name, so
        /// renaming one in the designer silently disables its command.
        /// </summary>
        private Button btLeft;
        private Button btRight;
        private Button btUp;
        private Button btDown;
        private Button btEnter;
        private Button btSounderToggle;
        private Button btReset;
        private Button btSilenceBuzzer;
        private Button btFire;
        private Button btFault;
        private Button btTest;
        private Button btDisabled;
        private Button btAuxRelay;
        private Button btSoundersDisabled;
        private Button btSelectedDevices;
        private Button btDelayActive;
        /// <summary>
        /// LED bulbs placed over the skin. Each is switched through UpdateLedStatus or
        /// UpdateBlinkLedStatus from one field of _pds on every tick.
        /// </summary>
        private Bulb.LedBulb ledFaultQueue;
        private Bulb.LedBulb ledFireQueue;
        private Bulb.LedBulb ledFire;
        private Bulb.LedBulb ledTestQueue;
        private Bulb.LedBulb ledDisabledQueue;
        private Bulb.LedBulb ledFault;
        private Bulb.LedBulb ledPreAlarm;
        private Bulb.LedBulb ledTest;
        private Bulb.LedBulb ledDisabled;
        private Bulb.LedBulb ledSystemOn;
        private Bulb.LedBulb ledAlarmFault;
        private Bulb.LedBulb ledSupplyFault;
        private Bulb.LedBulb ledSystemFault;
        private Bulb.LedBulb ledDisableAuxiliary;
        private Bulb.LedBulb ledDisableSounders;
        private Bulb.LedBulb ledDisableSelectedDetectors;
        private Bulb.LedBulb ledDelaysActive;
        private Bulb.LedBulb ledBuzzerSilence;
        private Bulb.LedBulb ledSoundersToggle;
        /// <summary>
        /// ledZone1 to ledZone15 show LedZoneFire[0] to LedZoneFire[14] one to one.
        /// </summary>
        private Bulb.LedBulb ledZone1;
        private Bulb.LedBulb ledZone2;
        private Bulb.LedBulb ledZone3;
        private Bulb.LedBulb ledZone4;
        private Bulb.LedBulb ledZone5;
        private Bulb.LedBulb ledZone6;
        private Bulb.LedBulb ledZone7;
        private Bulb.LedBulb ledZone8;
        private Bulb.LedBulb ledZone9;
        private Bulb.LedBulb ledZone10;
        private Bulb.LedBulb ledZone11;
        private Bulb.LedBulb ledZone12;
        private Bulb.LedBulb ledZone13;
        private Bulb.LedBulb ledZone14;
        private Bulb.LedBulb ledZone15;
        /// <summary>
        /// Shared LED for zone indices 15 to 31; it shows the largest status among them.
        /// </summary>
        private Bulb.LedBulb ledZone16More;

        /// <summary>
        /// Builds the controls, then swaps the background image and nudges controls by a few pixels
        /// to match the chosen skin. It also sets the title and makes a window icon from the panel
        /// image. The status subscription is not started here but in the Load handler.
        /// </summary>
        public FormPanelSkin(IxdeRia.WCF.Panel panel, FormTray fmTray)
        {
            // Painting everything in WM_PAINT through a double buffer with user paint keeps the
            // stretched background and the transparent LEDs from flickering on redraw.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);

            _fmTray = fmTray;
            _panel = panel;
            // Must run before the culture block below, which reads each designer position through
            // Left and Top and offsets it.
            this.InitializeComponent();

            // The value 1 selects one set of skin images and offsets; every other value takes the
            // else branch.
            if (_fmTray._nOEMId == 1)
            {
                // Cultures are compared by two-letter ISO name, so any regional variant of these
                // languages matches as well.
                if (CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("no").TwoLetterISOLanguageName) ||
                    CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("fi").TwoLetterISOLanguageName) ||
                    CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("sv").TwoLetterISOLanguageName))
                {
                    //Zone LEDs not existent on these skins, so make invisible
                    ledZone1.Visible = false;
                    ledZone2.Visible = false;
                    ledZone3.Visible = false;
                    ledZone4.Visible = false;
                    ledZone5.Visible = false;
                    ledZone6.Visible = false;
                    ledZone7.Visible = false;
                    ledZone8.Visible = false;
                    ledZone9.Visible = false;
                    ledZone10.Visible = false;
                    ledZone11.Visible = false;
                    ledZone12.Visible = false;
                    ledZone13.Visible = false;
                    ledZone14.Visible = false;
                    ledZone15.Visible = false;
                    ledZone16More.Visible = false;
                }

                // Offsets are relative to the designer positions; for example ledFire moves from
                // (20,37) to (15,32) here.
                if (CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("no").TwoLetterISOLanguageName))
                {
                    //Norway                
                    this.BackgroundImage = global::IxdeRia.Properties.Resources.PanelSkin_NORBETRA_NO;

                    //Text
                    lbScreen.Location = new Point(lbScreen.Left + 1, lbScreen.Top - 1);                    
                    //LEDs
                    ledFire.Location = new Point(ledFire.Left - 5, ledFire.Top - 5);
                    ledFault.Location = new Point(ledFault.Left - 5, ledFault.Top - 5);
                    ledPreAlarm.Location = new Point(ledPreAlarm.Left - 5, ledPreAlarm.Top - 2);
                    ledTest.Location = new Point(ledTest.Left - 5, ledTest.Top - 3);
                    ledDisabled.Location = new Point(ledDisabled.Left - 5, ledDisabled.Top - 2);
                    ledSystemOn.Location = new Point(ledSystemOn.Left - 5, ledSystemOn.Top);
                    ledAlarmFault.Location = new Point(ledAlarmFault.Left - 5, ledAlarmFault.Top + 3);
                    ledSupplyFault.Location = new Point(ledSupplyFault.Left - 5, ledSupplyFault.Top + 3);
                    ledSystemFault.Location = new Point(ledSystemFault.Left - 5, ledSystemFault.Top + 4);
                    ledBuzzerSilence.Location = new Point(ledBuzzerSilence.Left + 2, ledBuzzerSilence.Top + 2);
                    ledSoundersToggle.Location = new Point(ledSoundersToggle.Left + 2, ledSoundersToggle.Top + 5);
                    ledDisableAuxiliary.Location = new Point(ledDisableAuxiliary.Left + 5, ledDisableAuxiliary.Top);
                    ledDisableSounders.Location = new Point(ledDisableSounders.Left + 5, ledDisableSounders.Top + 3);
                    ledDisableSelectedDetectors.Location = new Point(ledDisableSelectedDetectors.Left + 5, ledDisableSelectedDetectors.Top + 2);
                    ledDelaysActive.Location = new Point(ledDelaysActive.Left + 5, ledDelaysActive.Top + 4);
                    ledFireQueue.Location = new Point(ledFireQueue.Left + 5, ledFireQueue.Top - 5);
                    ledFaultQueue.Location = new Point(ledFaultQueue.Left + 5, ledFaultQueue.Top - 4);
                    ledTestQueue.Location = new Point(ledTestQueue.Left + 5, ledTestQueue.Top - 2);
                    ledDisabledQueue.Location = new Point(ledDisabledQueue.Left + 5, ledDisabledQueue.Top - 1);
                }
                else if (CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("fi").TwoLetterISOLanguageName))
                {
                    //Finland                
                    this.BackgroundImage = global::IxdeRia.Properties.Resources.PanelSkin_NORBETRA_FI;

                    //Text
                    lbScreen.Location = new Point(lbScreen.Left, lbScreen.Top - 2);
                    //LEDs
                    ledFire.Location = new Point(ledFire.Left - 7, ledFire.Top - 5);
                    ledFault.Location = new Point(ledFault.Left - 7, ledFault.Top - 6);
                    ledPreAlarm.Location = new Point(ledPreAlarm.Left - 7, ledPreAlarm.Top - 3);
                    ledTest.Location = new Point(ledTest.Left - 7, ledTest.Top - 3);
                    ledDisabled.Location = new Point(ledDisabled.Left - 7, ledDisabled.Top - 2);
                    ledSystemOn.Location = new Point(ledSystemOn.Left - 7, ledSystemOn.Top);
                    ledAlarmFault.Location = new Point(ledAlarmFault.Left - 7, ledAlarmFault.Top + 3);
                    ledSupplyFault.Location = new Point(ledSupplyFault.Left - 7, ledSupplyFault.Top + 3);
                    ledSystemFault.Location = new Point(ledSystemFault.Left - 7, ledSystemFault.Top + 4);
                    ledBuzzerSilence.Location = new Point(ledBuzzerSilence.Left + 2, ledBuzzerSilence.Top + 1);
                    ledSoundersToggle.Location = new Point(ledSoundersToggle.Left + 2, ledSoundersToggle.Top + 4);
                    ledDisableAuxiliary.Location = new Point(ledDisableAuxiliary.Left + 6, ledDisableAuxiliary.Top + 1);
                    ledDisableSounders.Location = new Point(ledDisableSounders.Left + 6, ledDisableSounders.Top + 3);
                    ledDisableSelectedDetectors.Location = new Point(ledDisableSelectedDetectors.Left + 6, ledDisableSelectedDetectors.Top + 3);
                    ledDelaysActive.Location = new Point(ledDelaysActive.Left + 6, ledDelaysActive.Top + 4);
                    ledFireQueue.Location = new Point(ledFireQueue.Left + 6, ledFireQueue.Top - 5);
                    ledFaultQueue.Location = new Point(ledFaultQueue.Left + 6, ledFaultQueue.Top - 4);
                    ledTestQueue.Location = new Point(ledTestQueue.Left + 6, ledTestQueue.Top - 3);
                    ledDisabledQueue.Location = new Point(ledDisabledQueue.Left + 6, ledDisabledQueue.Top - 1);
                }
                else if (CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("sv").TwoLetterISOLanguageName))
                {
                    //Sweden          
                    this.BackgroundImage = global::IxdeRia.Properties.Resources.PanelSkin_NORBETRA_SE;

                    //Text
                    lbScreen.Location = new Point(lbScreen.Left - 1, lbScreen.Top - 1);
                    //LEDs
                    ledFire.Location = new Point(ledFire.Left - 7, ledFire.Top - 5);
                    ledFault.Location = new Point(ledFault.Left - 7, ledFault.Top - 5);
                    ledPreAlarm.Location = new Point(ledPreAlarm.Left - 7, ledPreAlarm.Top - 3);
                    ledTest.Location = new Point(ledTest.Left - 7, ledTest.Top - 3);
                    ledDisabled.Location = new Point(ledDisabled.Left - 7, ledDisabled.Top - 2);
                    ledSystemOn.Location = new Point(ledSystemOn.Left - 7, ledSystemOn.Top);
                    ledAlarmFault.Location = new Point(ledAlarmFault.Left - 7, ledAlarmFault.Top + 2);
                    ledSupplyFault.Location = new Point(ledSupplyFault.Left - 7, ledSupplyFault.Top + 2);
                    ledSystemFault.Location = new Point(ledSystemFault.Left - 7, ledSystemFault.Top + 3);
                    ledBuzzerSilence.Location = new Point(ledBuzzerSilence.Left + 1, ledBuzzerSilence.Top + 2);
                    ledSoundersToggle.Location = new Point(ledSoundersToggle.Left + 1, ledSoundersToggle.Top + 5);
                    ledDisableAuxiliary.Location = new Point(ledDisableAuxiliary.Left + 5, ledDisableAuxiliary.Top);
                    ledDisableSounders.Location = new Point(ledDisableSounders.Left + 5, ledDisableSounders.Top + 3);
                    ledDisableSelectedDetectors.Location = new Point(ledDisableSelectedDetectors.Left + 5, ledDisableSelectedDetectors.Top + 2);
                    ledDelaysActive.Location = new Point(ledDelaysActive.Left + 5, ledDelaysActive.Top + 4);
                    ledFireQueue.Location = new Point(ledFireQueue.Left + 5, ledFireQueue.Top - 4);
                    ledFaultQueue.Location = new Point(ledFaultQueue.Left + 5, ledFaultQueue.Top - 4);
                    ledTestQueue.Location = new Point(ledTestQueue.Left + 5, ledTestQueue.Top - 2);
                    ledDisabledQueue.Location = new Point(ledDisabledQueue.Left + 5, ledDisabledQueue.Top);
                }
                else
                {     //Rest of the Nordics
                    // Other cultures in this family only change the image and keep the designer
                    // positions, with zone LEDs left visible.
                    this.BackgroundImage = global::IxdeRia.Properties.Resources.PanelSkin_NORBETRA;
                }
            }
            else
            {
                // These three cultures differ only in image and share one set of offsets; ledFire
                // moves from (20,37) to (12,32). Cultures not matched here or in the next test
                // keep the designer image and positions.
                if (CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("tr").TwoLetterISOLanguageName) ||
                    CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("pt").TwoLetterISOLanguageName) ||
                    CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("lt").TwoLetterISOLanguageName))
                {
                    //Image
                    if (CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("tr").TwoLetterISOLanguageName))
                    {
                        //Turkish
                        this.BackgroundImage = global::IxdeRia.Properties.Resources.PanelSkin_QUANOMEX_TR;
                    }
                    else if (CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("pt").TwoLetterISOLanguageName))
                    {
                        //Portuguese
                        this.BackgroundImage = global::IxdeRia.Properties.Resources.PanelSkin_QUANOMEX_PT;
                    }
                    else if (CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("lt").TwoLetterISOLanguageName))
                    {
                        //Lithuanian
                        this.BackgroundImage = global::IxdeRia.Properties.Resources.PanelSkin_QUANOMEX_LT;
                    }

                    //LEDs
                    ledFire.Location = new Point(ledFire.Left - 8, ledFire.Top - 5);
                    ledFault.Location = new Point(ledFault.Left - 8, ledFault.Top - 5);
                    ledPreAlarm.Location = new Point(ledPreAlarm.Left - 8, ledPreAlarm.Top - 3);
                    ledTest.Location = new Point(ledTest.Left - 8, ledTest.Top - 3);
                    ledDisabled.Location = new Point(ledDisabled.Left - 8, ledDisabled.Top - 1);
                    ledSystemOn.Location = new Point(ledSystemOn.Left - 8, ledSystemOn.Top + 2);
                    ledAlarmFault.Location = new Point(ledAlarmFault.Left - 8, ledAlarmFault.Top + 4);
                    ledSupplyFault.Location = new Point(ledSupplyFault.Left - 8, ledSupplyFault.Top + 4);
                    ledSystemFault.Location = new Point(ledSystemFault.Left - 8, ledSystemFault.Top + 6);
                    ledBuzzerSilence.Location = new Point(ledBuzzerSilence.Left + 1, ledBuzzerSilence.Top + 3);
                    ledSoundersToggle.Location = new Point(ledSoundersToggle.Left + 1, ledSoundersToggle.Top + 6);
                    ledDisableAuxiliary.Location = new Point(ledDisableAuxiliary.Left + 5, ledDisableAuxiliary.Top + 2);
                    ledDisableSounders.Location = new Point(ledDisableSounders.Left + 5, ledDisableSounders.Top + 4);
                    ledDisableSelectedDetectors.Location = new Point(ledDisableSelectedDetectors.Left + 5, ledDisableSelectedDetectors.Top + 4);
                    ledDelaysActive.Location = new Point(ledDelaysActive.Left + 5, ledDelaysActive.Top + 5);
                    ledFireQueue.Location = new Point(ledFireQueue.Left + 5, ledFireQueue.Top - 5);
                    ledFaultQueue.Location = new Point(ledFaultQueue.Left + 5, ledFaultQueue.Top - 4);
                    ledTestQueue.Location = new Point(ledTestQueue.Left + 5, ledTestQueue.Top - 2);
                    ledDisabledQueue.Location = new Point(ledDisabledQueue.Left + 5, ledDisabledQueue.Top - 0);
                    ledZone1.Location = new Point(ledZone1.Left - 4, ledZone1.Top - 5);
                    ledZone2.Location = new Point(ledZone2.Left - 3, ledZone2.Top - 5);
                    ledZone3.Location = new Point(ledZone3.Left - 2, ledZone3.Top - 5);
                    ledZone4.Location = new Point(ledZone4.Left - 0, ledZone4.Top - 5);
                    ledZone5.Location = new Point(ledZone5.Left - 1, ledZone5.Top - 5);
                    ledZone6.Location = new Point(ledZone6.Left + 1, ledZone6.Top - 5);
                    ledZone7.Location = new Point(ledZone7.Left + 2, ledZone7.Top - 5);
                    ledZone8.Location = new Point(ledZone8.Left + 3, ledZone8.Top - 5);
                    ledZone9.Location = new Point(ledZone9.Left - 4, ledZone9.Top - 3);
                    ledZone10.Location = new Point(ledZone10.Left - 3, ledZone10.Top - 3);
                    ledZone11.Location = new Point(ledZone11.Left - 2, ledZone11.Top - 3);
                    ledZone12.Location = new Point(ledZone12.Left - 0, ledZone12.Top - 3);
                    ledZone13.Location = new Point(ledZone13.Left - 0, ledZone13.Top - 3);
                    ledZone14.Location = new Point(ledZone14.Left + 2, ledZone14.Top - 3);
                    ledZone15.Location = new Point(ledZone15.Left + 2, ledZone15.Top - 3);
                    ledZone16More.Location = new Point(ledZone16More.Left + 2, ledZone16More.Top - 3);
                }
                else if (CultureInfo.DefaultThreadCurrentUICulture.TwoLetterISOLanguageName.Equals(CultureInfo.GetCultureInfo("uk").TwoLetterISOLanguageName))
                {
                    //UK
                    this.BackgroundImage = global::IxdeRia.Properties.Resources.PanelSkin_QUANOMEX_UK;

                    //LEDs
                    ledFire.Location = new Point(ledFire.Left - 7, ledFire.Top - 5);
                    ledFault.Location = new Point(ledFault.Left - 7, ledFault.Top - 5);
                    ledPreAlarm.Location = new Point(ledPreAlarm.Left - 7, ledPreAlarm.Top - 3);
                    ledTest.Location = new Point(ledTest.Left - 7, ledTest.Top - 3);
                    ledDisabled.Location = new Point(ledDisabled.Left - 7, ledDisabled.Top - 1);
                    ledSystemOn.Location = new Point(ledSystemOn.Left - 7, ledSystemOn.Top + 1);
                    ledAlarmFault.Location = new Point(ledAlarmFault.Left - 7, ledAlarmFault.Top + 4);
                    ledSupplyFault.Location = new Point(ledSupplyFault.Left - 7, ledSupplyFault.Top + 4);
                    ledSystemFault.Location = new Point(ledSystemFault.Left - 7, ledSystemFault.Top + 5);
                    ledBuzzerSilence.Location = new Point(ledBuzzerSilence.Left + 1, ledBuzzerSilence.Top + 3);
                    ledSoundersToggle.Location = new Point(ledSoundersToggle.Left + 1, ledSoundersToggle.Top + 6);
                    ledDisableAuxiliary.Location = new Point(ledDisableAuxiliary.Left + 5, ledDisableAuxiliary.Top + 2);
                    ledDisableSounders.Location = new Point(ledDisableSounders.Left + 5, ledDisableSounders.Top + 4);
                    ledDisableSelectedDetectors.Location = new Point(ledDisableSelectedDetectors.Left + 5, ledDisableSelectedDetectors.Top + 4);
                    ledDelaysActive.Location = new Point(ledDelaysActive.Left + 5, ledDelaysActive.Top + 5);
                    ledFireQueue.Location = new Point(ledFireQueue.Left + 5, ledFireQueue.Top - 5);
                    ledFaultQueue.Location = new Point(ledFaultQueue.Left + 5, ledFaultQueue.Top - 4);
                    ledTestQueue.Location = new Point(ledTestQueue.Left + 5, ledTestQueue.Top - 2);
                    ledDisabledQueue.Location = new Point(ledDisabledQueue.Left + 5, ledDisabledQueue.Top - 0);
                    ledZone1.Location = new Point(ledZone1.Left - 4, ledZone1.Top - 5);
                    ledZone2.Location = new Point(ledZone2.Left - 3, ledZone2.Top - 5);
                    ledZone3.Location = new Point(ledZone3.Left - 2, ledZone3.Top - 5);
                    ledZone4.Location = new Point(ledZone4.Left - 0, ledZone4.Top - 5);
                    ledZone5.Location = new Point(ledZone5.Left - 1, ledZone5.Top - 5);
                    ledZone6.Location = new Point(ledZone6.Left + 1, ledZone6.Top - 5);
                    ledZone7.Location = new Point(ledZone7.Left + 2, ledZone7.Top - 5);
                    ledZone8.Location = new Point(ledZone8.Left + 3, ledZone8.Top - 5);
                    ledZone9.Location = new Point(ledZone9.Left - 4, ledZone9.Top - 3);
                    ledZone10.Location = new Point(ledZone10.Left - 3, ledZone10.Top - 3);
                    ledZone11.Location = new Point(ledZone11.Left - 2, ledZone11.Top - 3);
                    ledZone12.Location = new Point(ledZone12.Left - 0, ledZone12.Top - 3);
                    ledZone13.Location = new Point(ledZone13.Left - 0, ledZone13.Top - 3);
                    ledZone14.Location = new Point(ledZone14.Left + 2, ledZone14.Top - 3);
                    ledZone15.Location = new Point(ledZone15.Left + 2, ledZone15.Top - 3);
                    ledZone16More.Location = new Point(ledZone16More.Left + 2, ledZone16More.Top - 3);
                }
            }

            // Replaces the designer color of the system-on LED, so its color is changed here and
            // not in InitializeComponent.
            ledSystemOn.Color = System.Drawing.Color.FromArgb(0xff, 0x7c, 0xfc, 0x00);

            // Title set after InitializeComponent, which would otherwise leave its own default
            // text.
            this.Text = _panel.Description;

            //Create a icon out of the skin
            Bitmap skin = (Bitmap)Helper.GetImageForPanel(_panel).GetThumbnailImage(64, 64, null, IntPtr.Zero);
            // Clears the default transparent color of the 64 by 64 thumbnail before it is turned
            // into an icon handle.
            skin.MakeTransparent();
            // The icon is built from the same panel image that Helper.GetImageForPanel supplies.
            base.Icon = System.Drawing.Icon.FromHandle(skin.GetHicon());
        }

        /// <summary>
        /// Turns on LED/display status for this panel id so the timer polls have data to fetch.
        /// </summary>
        private void FormPanelSkin_Load(object sender, EventArgs e)
        {
            // The call is paired with the false call in FormClosing.
            _fmTray.WcfProxy.PanelLedDisplayStatusEnabled(_panel.Id, true);
        }

        /// <summary>
        /// Tears down polling before leaving: the timer is stopped and disposed first so no tick
        /// runs after the status is switched off for the panel.
        /// </summary>
        private void FormPanelSkin_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerDisplayUpdate.Stop();
            timerDisplayUpdate.Dispose();

            // Runs on every close, including the close queued by a failed poll.
            _fmTray.WcfProxy.PanelLedDisplayStatusEnabled(_panel.Id, false);
        }

        /// <summary>
        /// Shows a hand cursor whenever the pointer is over a control that maps to a command, so
        /// the hidden buttons show up as clickable.
        /// </summary>
        private void FormPanelSkin_MouseMove(object sender, MouseEventArgs e)
        {
            // Uses the current mouse position from GetControlUnderMouse, not e.Location.
            PanelCmd cmd = this.GetButtonAtPosition();
            if(cmd != PanelCmd.None)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Hand;
            }
            else
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Sends one command for the control under the pointer and keeps the wait cursor for at
        /// least one second.
        /// </summary>
        private void FormPanelSkin_MouseClick(object sender, MouseEventArgs e)
        {
            Boolean soundOnOff;
            // A click over an LED, the LCD label or empty background maps to None and does
            // nothing.
            PanelCmd cmd = this.GetButtonAtPosition();
            if (cmd != PanelCmd.None)
            {
                //Issue a command like pushing a button, but to not let the user spam it (all commands are executed with a delay of a second)
                Stopwatch sw = new Stopwatch();
                sw.Start();
                // Saved so the cursor that was showing before the click can be put back
                // afterwards.
                Cursor currentCursor = System.Windows.Forms.Cursor.Current;
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // Sends the command to the whole panel object; the returned sound flag is not read
                // here.
                _fmTray.WcfProxy.PanelCommand(_panel, cmd, out soundOnOff);
                // The elapsed time includes the WCF call. For example, a call taking 300 ms is
                // followed by about 700 ms of 50 ms sleeps, and a call lasting over 1000 ms adds
                // no wait.
                while (sw.ElapsedMilliseconds < 1000)
                {
                    Thread.Sleep(50);
                }
                sw.Stop();
                // Restores the cursor saved before the command.
                System.Windows.Forms.Cursor.Current = currentCursor;
            }
        }

        /// <summary>
        /// Maps the control under the pointer to a PanelCmd by its Name. Note that btLeft sends
        /// KeyEscape, and any name not listed, such as an LED or lbScreen, gives None.
        /// </summary>
        private PanelCmd GetButtonAtPosition()
        {
            // A null result means the pointer is over bare background.
            Control ctrl = GetControlUnderMouse();
            if (ctrl == null) return PanelCmd.None;
            if (ctrl.Name.Equals("btEnter")) return PanelCmd.KeyEnter;
            if (ctrl.Name.Equals("btLeft")) return PanelCmd.KeyEscape;
            if (ctrl.Name.Equals("btRight")) return PanelCmd.KeyRight;
            if (ctrl.Name.Equals("btUp")) return PanelCmd.KeyUp;
            if (ctrl.Name.Equals("btDown")) return PanelCmd.KeyDown;
            if (ctrl.Name.Equals("btSilenceBuzzer")) return PanelCmd.SilenceBuzzer;
            if (ctrl.Name.Equals("btReset")) return PanelCmd.ResetPanel;
            if (ctrl.Name.Equals("btSounderToggle")) return PanelCmd.EvacuateEN54Toggle;
            if (ctrl.Name.Equals("btFire")) return PanelCmd.CycleFireSignals;
            if (ctrl.Name.Equals("btFault")) return PanelCmd.CycleFaultSignals;
            if (ctrl.Name.Equals("btTest")) return PanelCmd.CycleTestSignals;
            if (ctrl.Name.Equals("btDisabled")) return PanelCmd.CycleDisbaledSignals;
            if (ctrl.Name.Equals("btAuxRelay")) return PanelCmd.AuxRelayToggle;
            if (ctrl.Name.Equals("btSoundersDisabled")) return PanelCmd.SoundersToggle;
            if (ctrl.Name.Equals("btSelectedDevices")) return PanelCmd.SelectedDetectorsToggle;
            if (ctrl.Name.Equals("btDelayActive")) return PanelCmd.DelayActiveToggle;
            return PanelCmd.None;
        }

        /// <summary>
        /// Finds the child control whose bounds contain the current mouse position, converted from
        /// screen to client coordinates.
        /// </summary>
        private Control GetControlUnderMouse()
        {
            Point p = Control.MousePosition;
            // The first match in Controls order wins, and Visible is not checked, so the hidden
            // buttons still count. Where bounds overlap, the control added earlier in
            // InitializeComponent is returned.
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl.Bounds.Contains(this.PointToClient(p)))
                {
                    return ctrl;
                }
            }
            // Null when no child covers the point.
            return null;
        }

        /// <summary>
        /// Poll step run every 500 ms. It fetches the status, closes the form on failure, shows or
        /// hides the LCD as the panel goes online or offline, rewrites the LCD text and sets every
        /// LED.
        /// </summary>
        private void timerDisplayUpdate_Tick(object sender, EventArgs e)
        {
            // Offline means NoConnection or SoftDisabled; any other status counts as online.
            bool bOffline = false;

            //Get status from panel
            if (_fmTray.WcfProxy.GetPanelLedDisplayStatus(_panel.Id, out _pds) != CommunicationResult.Ok)
            {
                // Stopped first so that further failing ticks do not run before the queued close
                // takes effect.
                timerDisplayUpdate.Stop();

                // The close is queued with BeginInvoke rather than called inside the Tick handler;
                // FormClosing then disposes the timer and disables the status.
                this.BeginInvoke((Action)delegate()
                {
                    this.Close();
                });
                // _pds is not used after a failed call.
                return;
            }

            //Check if the panel is offline
            if (_pds.Status == PanelStatus.NoConnection ||
                _pds.Status == PanelStatus.SoftDisabled)
            {
                bOffline = true;
            }

            //Update LCD display
            if(_bPrevOffline && !bOffline)
            {
                // Since _bPrevOffline starts true, the first online poll makes the hidden LCD
                // visible.
                lbScreen.Visible = true;
            }
            else if (!_bPrevOffline && bOffline)
            {
                // Visibility changes only on a transition, so the label is not touched on ticks
                // where the state stays the same.
                lbScreen.Visible = false;
            }
            // Remembered for the transition check on the next tick.
            _bPrevOffline = bOffline;

            // Exactly four LCD rows are read from LCDText[0] to [3], each a char array made into a
            // string, joined with line breaks. The text is refreshed even while the label is
            // hidden.
            lbScreen.Text = (new string(_pds.LCDText[0])) + Environment.NewLine +
                            (new string(_pds.LCDText[1])) + Environment.NewLine +
                            (new string(_pds.LCDText[2])) + Environment.NewLine +
                            (new string(_pds.LCDText[3]));

            //LEDs            
            UpdateLedStatus(this.ledFire, _pds.Fire);
            // These steady LEDs take a plain bool: on or off.
            UpdateLedStatus(this.ledFault, _pds.Fault);
            UpdateLedStatus(this.ledPreAlarm, _pds.PreAlarm);
            UpdateLedStatus(this.ledTest, _pds.Test);
            UpdateLedStatus(this.ledDisabled, _pds.Disabled);

            //Special flashing behaviour
            UpdateBlinkLedStatus(this.ledSystemOn, _pds.LedSystemOn);
            // These take a 0/1/2 status through UpdateBlinkLedStatus, so they can blink at the
            // tick rate.
            UpdateBlinkLedStatus(this.ledAlarmFault, _pds.LedAlarmFault);
            UpdateBlinkLedStatus(this.ledSupplyFault, _pds.LedSupplyFault);            
            // This LED is always given 0, so every tick switches it off.
            UpdateBlinkLedStatus(this.ledSystemFault, 0);
            UpdateBlinkLedStatus(this.ledFireQueue, _pds.LedFireQueue);
            UpdateBlinkLedStatus(this.ledFaultQueue, _pds.LedFaultQueue);
            UpdateBlinkLedStatus(this.ledTestQueue, _pds.LedTestQueue);
            UpdateBlinkLedStatus(this.ledDisabledQueue, _pds.LedDisabledQueue);
            UpdateBlinkLedStatus(this.ledDisableAuxiliary, _pds.LedDisableAuxiliary);
            UpdateBlinkLedStatus(this.ledDisableSounders, _pds.LedDisableSounders);
            UpdateBlinkLedStatus(this.ledDisableSelectedDetectors, _pds.LedDisableSelectedDetectors);
            UpdateBlinkLedStatus(this.ledDelaysActive, _pds.LedDelaysActive);
            UpdateBlinkLedStatus(this.ledBuzzerSilence, _pds.LedAlarmSilence);            
            // Taken as a bool, so this LED never blinks.
            UpdateLedStatus(this.ledSoundersToggle, _pds.SoundAlarmsOn);
            // Zone LEDs one to fifteen use LedZoneFire indices 0 to 14; indices 15 and up are
            // folded into one LED below.
            UpdateBlinkLedStatus(this.ledZone1, _pds.LedZoneFire[0]);
            UpdateBlinkLedStatus(this.ledZone2, _pds.LedZoneFire[1]);
            UpdateBlinkLedStatus(this.ledZone3, _pds.LedZoneFire[2]);
            UpdateBlinkLedStatus(this.ledZone4, _pds.LedZoneFire[3]);
            UpdateBlinkLedStatus(this.ledZone5, _pds.LedZoneFire[4]);
            UpdateBlinkLedStatus(this.ledZone6, _pds.LedZoneFire[5]);
            UpdateBlinkLedStatus(this.ledZone7, _pds.LedZoneFire[6]);
            UpdateBlinkLedStatus(this.ledZone8, _pds.LedZoneFire[7]);
            UpdateBlinkLedStatus(this.ledZone9, _pds.LedZoneFire[8]);
            UpdateBlinkLedStatus(this.ledZone10, _pds.LedZoneFire[9]);
            UpdateBlinkLedStatus(this.ledZone11, _pds.LedZoneFire[10]);
            UpdateBlinkLedStatus(this.ledZone12, _pds.LedZoneFire[11]);
            UpdateBlinkLedStatus(this.ledZone13, _pds.LedZoneFire[12]);
            UpdateBlinkLedStatus(this.ledZone14, _pds.LedZoneFire[13]);
            UpdateBlinkLedStatus(this.ledZone15, _pds.LedZoneFire[14]);
            //All the other zones are shown on the grouped zone
            int maximumZone = 0;
            // Scans 17 entries, indices 15 to 31, so LedZoneFire must hold at least 32 values.
            for (int i = 15; i <= 31; i++)
            {
                // The largest status wins, so blinking (2) beats steady (1), and steady beats off
                // (0). For example, statuses 0, 1 and 2 across these zones give 2, and the shared
                // LED blinks.
                maximumZone = _pds.LedZoneFire[i] > maximumZone ? _pds.LedZoneFire[i] : maximumZone;
            }
            // With all grouped zones at 0 the maximum stays 0 and the LED is switched off.
            UpdateBlinkLedStatus(this.ledZone16More, maximumZone);
        }

        /// <summary>
        /// Sets a steady LED from a bool, writing On only when it differs from the wanted state.
        /// </summary>
        private void UpdateLedStatus(Bulb.LedBulb led, Boolean bOn)
        {
            if (bOn)
            {
                if (!led.On)
                {
                    led.On = true;
                }
            }
            else
            {
                if (led.On)
                {
                    led.On = false;
                }
            }
        }

        /// <summary>
        /// Sets an LED from a tri-state status: 0 off, 1 on, 2 flip the current state. Any other
        /// value leaves the LED as it is.
        /// </summary>
        private void UpdateBlinkLedStatus(Bulb.LedBulb led, int nStatus)
        {
            if (nStatus == 0)
            {
                if(led.On)
                {
                    led.On = false;
                }
            }
            else if (nStatus == 1)
            {
                if (!led.On)
                {
                    led.On = true;
                }
            }
            else if (nStatus == 2)
            {
                // Flipping once per 500 ms tick gives a one-second on/off cycle, and the phase
                // depends on the LED's state before the first blinking tick.
                led.On = !led.On;
            }
        }

        /// <summary>
        /// Starts true to match lbScreen starting hidden, so the first online poll counts as a
        /// transition and shows the display.
        /// </summary>
        private Boolean _bPrevOffline = true;

        #region Dispose

        /// <summary>
        /// Disposes the designer container, which owns the timer, and then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The check on components guards the case where InitializeComponent has not created
            // the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerDisplayUpdate = new System.Windows.Forms.Timer(this.components);
            this.lbScreen = new System.Windows.Forms.Label();
            this.btLeft = new System.Windows.Forms.Button();
            this.btRight = new System.Windows.Forms.Button();
            this.btUp = new System.Windows.Forms.Button();
            this.btDown = new System.Windows.Forms.Button();
            this.btEnter = new System.Windows.Forms.Button();
            this.btSounderToggle = new System.Windows.Forms.Button();
            this.btReset = new System.Windows.Forms.Button();
            this.btSilenceBuzzer = new System.Windows.Forms.Button();
            this.btFire = new System.Windows.Forms.Button();
            this.btFault = new System.Windows.Forms.Button();
            this.btTest = new System.Windows.Forms.Button();
            this.btDisabled = new System.Windows.Forms.Button();
            this.btAuxRelay = new System.Windows.Forms.Button();
            this.btSoundersDisabled = new System.Windows.Forms.Button();
            this.btSelectedDevices = new System.Windows.Forms.Button();
            this.btDelayActive = new System.Windows.Forms.Button();
            this.ledZone16More = new Bulb.LedBulb();
            this.ledZone15 = new Bulb.LedBulb();
            this.ledZone14 = new Bulb.LedBulb();
            this.ledZone13 = new Bulb.LedBulb();
            this.ledZone12 = new Bulb.LedBulb();
            this.ledZone11 = new Bulb.LedBulb();
            this.ledZone10 = new Bulb.LedBulb();
            this.ledZone9 = new Bulb.LedBulb();
            this.ledZone8 = new Bulb.LedBulb();
            this.ledZone7 = new Bulb.LedBulb();
            this.ledZone6 = new Bulb.LedBulb();
            this.ledZone5 = new Bulb.LedBulb();
            this.ledZone4 = new Bulb.LedBulb();
            this.ledZone3 = new Bulb.LedBulb();
            this.ledZone2 = new Bulb.LedBulb();
            this.ledZone1 = new Bulb.LedBulb();
            this.ledSoundersToggle = new Bulb.LedBulb();
            this.ledBuzzerSilence = new Bulb.LedBulb();
            this.ledDelaysActive = new Bulb.LedBulb();
            this.ledDisableSelectedDetectors = new Bulb.LedBulb();
            this.ledDisableSounders = new Bulb.LedBulb();
            this.ledDisableAuxiliary = new Bulb.LedBulb();
            this.ledSystemFault = new Bulb.LedBulb();
            this.ledSupplyFault = new Bulb.LedBulb();
            this.ledAlarmFault = new Bulb.LedBulb();
            this.ledSystemOn = new Bulb.LedBulb();
            this.ledDisabled = new Bulb.LedBulb();
            this.ledTest = new Bulb.LedBulb();
            this.ledPreAlarm = new Bulb.LedBulb();
            this.ledFault = new Bulb.LedBulb();
            this.ledDisabledQueue = new Bulb.LedBulb();
            this.ledTestQueue = new Bulb.LedBulb();
            this.ledFire = new Bulb.LedBulb();
            this.ledFireQueue = new Bulb.LedBulb();
            this.ledFaultQueue = new Bulb.LedBulb();
            this.SuspendLayout();
            // 
            // timerDisplayUpdate
            // 
            this.timerDisplayUpdate.Enabled = true;
            this.timerDisplayUpdate.Interval = 500;
            this.timerDisplayUpdate.Tick += new System.EventHandler(this.timerDisplayUpdate_Tick);
            // 
            // lbScreen
            // 
            this.lbScreen.BackColor = System.Drawing.Color.MidnightBlue;
            this.lbScreen.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbScreen.ForeColor = System.Drawing.Color.White;
            this.lbScreen.Location = new System.Drawing.Point(132, 116);
            this.lbScreen.Name = "lbScreen";
            this.lbScreen.Size = new System.Drawing.Size(359, 97);
            this.lbScreen.TabIndex = 1;
            this.lbScreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbScreen.Visible = false;
            // 
            // btLeft
            // 
            this.btLeft.Location = new System.Drawing.Point(179, 312);
            this.btLeft.Name = "btLeft";
            this.btLeft.Size = new System.Drawing.Size(28, 28);
            this.btLeft.TabIndex = 2;
            this.btLeft.UseVisualStyleBackColor = true;
            this.btLeft.Visible = false;
            // 
            // btRight
            // 
            this.btRight.Location = new System.Drawing.Point(266, 312);
            this.btRight.Name = "btRight";
            this.btRight.Size = new System.Drawing.Size(28, 28);
            this.btRight.TabIndex = 4;
            this.btRight.UseVisualStyleBackColor = true;
            this.btRight.Visible = false;
            // 
            // btUp
            // 
            this.btUp.Location = new System.Drawing.Point(223, 268);
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(28, 28);
            this.btUp.TabIndex = 5;
            this.btUp.UseVisualStyleBackColor = true;
            this.btUp.Visible = false;
            // 
            // btDown
            // 
            this.btDown.Location = new System.Drawing.Point(223, 355);
            this.btDown.Name = "btDown";
            this.btDown.Size = new System.Drawing.Size(28, 28);
            this.btDown.TabIndex = 6;
            this.btDown.UseVisualStyleBackColor = true;
            this.btDown.Visible = false;
            // 
            // btEnter
            // 
            this.btEnter.Location = new System.Drawing.Point(223, 312);
            this.btEnter.Name = "btEnter";
            this.btEnter.Size = new System.Drawing.Size(28, 28);
            this.btEnter.TabIndex = 7;
            this.btEnter.UseVisualStyleBackColor = true;
            this.btEnter.Visible = false;
            // 
            // btSounderToggle
            // 
            this.btSounderToggle.Location = new System.Drawing.Point(324, 359);
            this.btSounderToggle.Name = "btSounderToggle";
            this.btSounderToggle.Size = new System.Drawing.Size(29, 29);
            this.btSounderToggle.TabIndex = 8;
            this.btSounderToggle.UseVisualStyleBackColor = true;
            this.btSounderToggle.Visible = false;
            // 
            // btReset
            // 
            this.btReset.Location = new System.Drawing.Point(324, 291);
            this.btReset.Name = "btReset";
            this.btReset.Size = new System.Drawing.Size(29, 29);
            this.btReset.TabIndex = 10;
            this.btReset.UseVisualStyleBackColor = true;
            this.btReset.Visible = false;
            // 
            // btSilenceBuzzer
            // 
            this.btSilenceBuzzer.Location = new System.Drawing.Point(324, 258);
            this.btSilenceBuzzer.Name = "btSilenceBuzzer";
            this.btSilenceBuzzer.Size = new System.Drawing.Size(29, 29);
            this.btSilenceBuzzer.TabIndex = 11;
            this.btSilenceBuzzer.UseVisualStyleBackColor = true;
            this.btSilenceBuzzer.Visible = false;
            // 
            // btFire
            // 
            this.btFire.Location = new System.Drawing.Point(573, 37);
            this.btFire.Name = "btFire";
            this.btFire.Size = new System.Drawing.Size(29, 29);
            this.btFire.TabIndex = 12;
            this.btFire.UseVisualStyleBackColor = true;
            this.btFire.Visible = false;
            // 
            // btFault
            // 
            this.btFault.Location = new System.Drawing.Point(573, 89);
            this.btFault.Name = "btFault";
            this.btFault.Size = new System.Drawing.Size(29, 29);
            this.btFault.TabIndex = 13;
            this.btFault.UseVisualStyleBackColor = true;
            this.btFault.Visible = false;
            // 
            // btTest
            // 
            this.btTest.Location = new System.Drawing.Point(573, 141);
            this.btTest.Name = "btTest";
            this.btTest.Size = new System.Drawing.Size(29, 29);
            this.btTest.TabIndex = 14;
            this.btTest.UseVisualStyleBackColor = true;
            this.btTest.Visible = false;
            // 
            // btDisabled
            // 
            this.btDisabled.Location = new System.Drawing.Point(573, 196);
            this.btDisabled.Name = "btDisabled";
            this.btDisabled.Size = new System.Drawing.Size(29, 29);
            this.btDisabled.TabIndex = 15;
            this.btDisabled.UseVisualStyleBackColor = true;
            this.btDisabled.Visible = false;
            // 
            // btAuxRelay
            // 
            this.btAuxRelay.Location = new System.Drawing.Point(573, 258);
            this.btAuxRelay.Name = "btAuxRelay";
            this.btAuxRelay.Size = new System.Drawing.Size(29, 29);
            this.btAuxRelay.TabIndex = 16;
            this.btAuxRelay.UseVisualStyleBackColor = true;
            this.btAuxRelay.Visible = false;
            // 
            // btSoundersDisabled
            // 
            this.btSoundersDisabled.Location = new System.Drawing.Point(573, 292);
            this.btSoundersDisabled.Name = "btSoundersDisabled";
            this.btSoundersDisabled.Size = new System.Drawing.Size(29, 29);
            this.btSoundersDisabled.TabIndex = 17;
            this.btSoundersDisabled.UseVisualStyleBackColor = true;
            this.btSoundersDisabled.Visible = false;
            // 
            // btSelectedDevices
            // 
            this.btSelectedDevices.Location = new System.Drawing.Point(573, 326);
            this.btSelectedDevices.Name = "btSelectedDevices";
            this.btSelectedDevices.Size = new System.Drawing.Size(29, 29);
            this.btSelectedDevices.TabIndex = 18;
            this.btSelectedDevices.UseVisualStyleBackColor = true;
            this.btSelectedDevices.Visible = false;
            // 
            // btDelayActive
            // 
            this.btDelayActive.Location = new System.Drawing.Point(573, 360);
            this.btDelayActive.Name = "btDelayActive";
            this.btDelayActive.Size = new System.Drawing.Size(29, 29);
            this.btDelayActive.TabIndex = 19;
            this.btDelayActive.UseVisualStyleBackColor = true;
            this.btDelayActive.Visible = false;
            // 
            // ledZone16More
            // 
            this.ledZone16More.BackColor = System.Drawing.Color.Transparent;
            this.ledZone16More.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledZone16More.Color = System.Drawing.Color.Red;
            this.ledZone16More.Location = new System.Drawing.Point(457, 70);
            this.ledZone16More.Name = "ledZone16More";
            this.ledZone16More.On = true;
            this.ledZone16More.Size = new System.Drawing.Size(16, 18);
            this.ledZone16More.TabIndex = 65;
            // 
            // ledZone15
            // 
            this.ledZone15.BackColor = System.Drawing.Color.Transparent;
            this.ledZone15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledZone15.Color = System.Drawing.Color.Red;
            this.ledZone15.Location = new System.Drawing.Point(413, 70);
            this.ledZone15.Name = "ledZone15";
            this.ledZone15.On = true;
            this.ledZone15.Size = new System.Drawing.Size(16, 18);
            this.ledZone15.TabIndex = 64;
            // 
            // ledZone14
            // 
            this.ledZone14.BackColor = System.Drawing.Color.Transparent;
            this.ledZone14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledZone14.Color = System.Drawing.Color.Red;
            this.ledZone14.Location = new System.Drawing.Point(369, 70);
            this.ledZone14.Name = "ledZone14";
            this.ledZone14.On = true;
            this.ledZone14.Size = new System.Drawing.Size(16, 18);
            this.ledZone14.TabIndex = 63;
            // 
            // ledZone13
            // 
            this.ledZone13.BackColor = System.Drawing.Color.Transparent;
            this.ledZone13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledZone13.Color = System.Drawing.Color.Red;
            this.ledZone13.Location = new System.Drawing.Point(326, 70);
            this.ledZone13.Name = "ledZone13";
            this.ledZone13.On = true;
            this.ledZone13.Size = new System.Drawing.Size(16, 18);
            this.ledZone13.TabIndex = 62;
            // 
            // ledZone12
            // 
            this.ledZone12.BackColor = System.Drawing.Color.Transparent;
            this.ledZone12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledZone12.Color = System.Drawing.Color.Red;
            this.ledZone12.Location = new System.Drawing.Point(281, 70);
            this.ledZone12.Name = "ledZone12";
            this.ledZone12.On = true;
            this.ledZone12.Size = new System.Drawing.Size(16, 18);
            this.ledZone12.TabIndex = 61;
            // 
            // ledZone11
            // 
            this.ledZone11.BackColor = System.Drawing.Color.Transparent;
            this.ledZone11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledZone11.Color = System.Drawing.Color.Red;
            this.ledZone11.Location = new System.Drawing.Point(238, 70);
            this.ledZone11.Name = "ledZone11";
            this.ledZone11.On = true;
            this.ledZone11.Size = new System.Drawing.Size(16, 18);
            this.ledZone11.TabIndex = 60;
            // 
            // ledZone10
            // 
            this.ledZone10.BackColor = System.Drawing.Color.Transparent;
            this.ledZone10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledZone10.Color = System.Drawing.Color.Red;
            this.ledZone10.Location = new System.Drawing.Point(194, 70);
            this.ledZone10.Name = "ledZone10";
            this.ledZone10.On = true;
            this.ledZone10.Size = new System.Drawing.Size(16, 18);
            this.ledZone10.TabIndex = 59;
            // 
            // ledZone9
            // 
            this.ledZone9.BackColor = System.Drawing.Color.Transparent;
            this.ledZone9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledZone9.Color = System.Drawing.Color.Red;
            this.ledZone9.Location = new System.Drawing.Point(150, 70);
            this.ledZone9.Name = "ledZone9";
            this.ledZone9.On = true;
            this.ledZone9.Size = new System.Drawing.Size(16, 18);
            this.ledZone9.TabIndex = 58;
            // 
            // ledZone8
            // 
            this.ledZone8.BackColor = System.Drawing.Color.Transparent;
            this.ledZone8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledZone8.Color = System.Drawing.Color.Red;
            this.ledZone8.Location = new System.Drawing.Point(457, 37);
            this.ledZone8.Name = "ledZone8";
            this.ledZone8.On = true;
            this.ledZone8.Size = new System.Drawing.Size(16, 18);
            this.ledZone8.TabIndex = 57;
            // 
            // ledZone7
            // 
            this.ledZone7.BackColor = System.Drawing.Color.Transparent;
            this.ledZone7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledZone7.Color = System.Drawing.Color.Red;
            this.ledZone7.Location = new System.Drawing.Point(413, 37);
            this.ledZone7.Name = "ledZone7";
            this.ledZone7.On = true;
            this.ledZone7.Size = new System.Drawing.Size(16, 18);
            this.ledZone7.TabIndex = 56;
            // 
            // ledZone6
            // 
            this.ledZone6.BackColor = System.Drawing.Color.Transparent;
            this.ledZone6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledZone6.Color = System.Drawing.Color.Red;
            this.ledZone6.Location = new System.Drawing.Point(369, 37);
            this.ledZone6.Name = "ledZone6";
            this.ledZone6.On = true;
            this.ledZone6.Size = new System.Drawing.Size(16, 18);
            this.ledZone6.TabIndex = 55;
            // 
            // ledZone5
            // 
            this.ledZone5.BackColor = System.Drawing.Color.Transparent;
            this.ledZone5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledZone5.Color = System.Drawing.Color.Red;
            this.ledZone5.Location = new System.Drawing.Point(326, 37);
            this.ledZone5.Name = "ledZone5";
            this.ledZone5.On = true;
            this.ledZone5.Size = new System.Drawing.Size(16, 18);
            this.ledZone5.TabIndex = 54;
            // 
            // ledZone4
            // 
            this.ledZone4.BackColor = System.Drawing.Color.Transparent;
            this.ledZone4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledZone4.Color = System.Drawing.Color.Red;
            this.ledZone4.Location = new System.Drawing.Point(281, 37);
            this.ledZone4.Name = "ledZone4";
            this.ledZone4.On = true;
            this.ledZone4.Size = new System.Drawing.Size(16, 18);
            this.ledZone4.TabIndex = 53;
            // 
            // ledZone3
            // 
            this.ledZone3.BackColor = System.Drawing.Color.Transparent;
            this.ledZone3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledZone3.Color = System.Drawing.Color.Red;
            this.ledZone3.Location = new System.Drawing.Point(238, 37);
            this.ledZone3.Name = "ledZone3";
            this.ledZone3.On = true;
            this.ledZone3.Size = new System.Drawing.Size(16, 18);
            this.ledZone3.TabIndex = 52;
            // 
            // ledZone2
            // 
            this.ledZone2.BackColor = System.Drawing.Color.Transparent;
            this.ledZone2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledZone2.Color = System.Drawing.Color.Red;
            this.ledZone2.Location = new System.Drawing.Point(194, 37);
            this.ledZone2.Name = "ledZone2";
            this.ledZone2.On = true;
            this.ledZone2.Size = new System.Drawing.Size(16, 18);
            this.ledZone2.TabIndex = 51;
            // 
            // ledZone1
            // 
            this.ledZone1.BackColor = System.Drawing.Color.Transparent;
            this.ledZone1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledZone1.Color = System.Drawing.Color.Red;
            this.ledZone1.Location = new System.Drawing.Point(150, 37);
            this.ledZone1.Name = "ledZone1";
            this.ledZone1.On = true;
            this.ledZone1.Size = new System.Drawing.Size(16, 18);
            this.ledZone1.TabIndex = 50;
            // 
            // ledSoundersToggle
            // 
            this.ledSoundersToggle.BackColor = System.Drawing.Color.Transparent;
            this.ledSoundersToggle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledSoundersToggle.Color = System.Drawing.Color.Red;
            this.ledSoundersToggle.Location = new System.Drawing.Point(361, 366);
            this.ledSoundersToggle.Name = "ledSoundersToggle";
            this.ledSoundersToggle.On = true;
            this.ledSoundersToggle.Size = new System.Drawing.Size(16, 18);
            this.ledSoundersToggle.TabIndex = 49;
            // 
            // ledBuzzerSilence
            // 
            this.ledBuzzerSilence.BackColor = System.Drawing.Color.Transparent;
            this.ledBuzzerSilence.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledBuzzerSilence.Color = System.Drawing.Color.Yellow;
            this.ledBuzzerSilence.Location = new System.Drawing.Point(361, 264);
            this.ledBuzzerSilence.Name = "ledBuzzerSilence";
            this.ledBuzzerSilence.On = true;
            this.ledBuzzerSilence.Size = new System.Drawing.Size(16, 18);
            this.ledBuzzerSilence.TabIndex = 48;
            // 
            // ledDelaysActive
            // 
            this.ledDelaysActive.BackColor = System.Drawing.Color.Transparent;
            this.ledDelaysActive.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledDelaysActive.Color = System.Drawing.Color.Yellow;
            this.ledDelaysActive.Location = new System.Drawing.Point(549, 367);
            this.ledDelaysActive.Name = "ledDelaysActive";
            this.ledDelaysActive.On = true;
            this.ledDelaysActive.Size = new System.Drawing.Size(16, 18);
            this.ledDelaysActive.TabIndex = 47;
            // 
            // ledDisableSelectedDetectors
            // 
            this.ledDisableSelectedDetectors.BackColor = System.Drawing.Color.Transparent;
            this.ledDisableSelectedDetectors.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledDisableSelectedDetectors.Color = System.Drawing.Color.Yellow;
            this.ledDisableSelectedDetectors.Location = new System.Drawing.Point(549, 333);
            this.ledDisableSelectedDetectors.Name = "ledDisableSelectedDetectors";
            this.ledDisableSelectedDetectors.On = true;
            this.ledDisableSelectedDetectors.Size = new System.Drawing.Size(16, 18);
            this.ledDisableSelectedDetectors.TabIndex = 46;
            // 
            // ledDisableSounders
            // 
            this.ledDisableSounders.BackColor = System.Drawing.Color.Transparent;
            this.ledDisableSounders.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledDisableSounders.Color = System.Drawing.Color.Yellow;
            this.ledDisableSounders.Location = new System.Drawing.Point(549, 298);
            this.ledDisableSounders.Name = "ledDisableSounders";
            this.ledDisableSounders.On = true;
            this.ledDisableSounders.Size = new System.Drawing.Size(16, 18);
            this.ledDisableSounders.TabIndex = 45;
            // 
            // ledDisableAuxiliary
            // 
            this.ledDisableAuxiliary.BackColor = System.Drawing.Color.Transparent;
            this.ledDisableAuxiliary.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledDisableAuxiliary.Color = System.Drawing.Color.Yellow;
            this.ledDisableAuxiliary.Location = new System.Drawing.Point(549, 265);
            this.ledDisableAuxiliary.Name = "ledDisableAuxiliary";
            this.ledDisableAuxiliary.On = true;
            this.ledDisableAuxiliary.Size = new System.Drawing.Size(16, 18);
            this.ledDisableAuxiliary.TabIndex = 44;
            // 
            // ledSystemFault
            // 
            this.ledSystemFault.BackColor = System.Drawing.Color.Transparent;
            this.ledSystemFault.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledSystemFault.Color = System.Drawing.Color.Yellow;
            this.ledSystemFault.Location = new System.Drawing.Point(20, 332);
            this.ledSystemFault.Name = "ledSystemFault";
            this.ledSystemFault.On = true;
            this.ledSystemFault.Size = new System.Drawing.Size(16, 18);
            this.ledSystemFault.TabIndex = 43;
            // 
            // ledSupplyFault
            // 
            this.ledSupplyFault.BackColor = System.Drawing.Color.Transparent;
            this.ledSupplyFault.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledSupplyFault.Color = System.Drawing.Color.Yellow;
            this.ledSupplyFault.Location = new System.Drawing.Point(20, 298);
            this.ledSupplyFault.Name = "ledSupplyFault";
            this.ledSupplyFault.On = true;
            this.ledSupplyFault.Size = new System.Drawing.Size(16, 18);
            this.ledSupplyFault.TabIndex = 42;
            // 
            // ledAlarmFault
            // 
            this.ledAlarmFault.BackColor = System.Drawing.Color.Transparent;
            this.ledAlarmFault.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledAlarmFault.Color = System.Drawing.Color.Yellow;
            this.ledAlarmFault.Location = new System.Drawing.Point(20, 263);
            this.ledAlarmFault.Name = "ledAlarmFault";
            this.ledAlarmFault.On = true;
            this.ledAlarmFault.Size = new System.Drawing.Size(16, 18);
            this.ledAlarmFault.TabIndex = 41;
            // 
            // ledSystemOn
            // 
            this.ledSystemOn.BackColor = System.Drawing.Color.Transparent;
            this.ledSystemOn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledSystemOn.Color = System.Drawing.Color.LightGreen;
            this.ledSystemOn.Location = new System.Drawing.Point(20, 207);
            this.ledSystemOn.Name = "ledSystemOn";
            this.ledSystemOn.On = true;
            this.ledSystemOn.Size = new System.Drawing.Size(16, 18);
            this.ledSystemOn.TabIndex = 40;
            // 
            // ledDisabled
            // 
            this.ledDisabled.BackColor = System.Drawing.Color.Transparent;
            this.ledDisabled.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledDisabled.Color = System.Drawing.Color.Yellow;
            this.ledDisabled.Location = new System.Drawing.Point(20, 174);
            this.ledDisabled.Name = "ledDisabled";
            this.ledDisabled.On = true;
            this.ledDisabled.Size = new System.Drawing.Size(16, 18);
            this.ledDisabled.TabIndex = 39;
            // 
            // ledTest
            // 
            this.ledTest.BackColor = System.Drawing.Color.Transparent;
            this.ledTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledTest.Color = System.Drawing.Color.Yellow;
            this.ledTest.Location = new System.Drawing.Point(20, 140);
            this.ledTest.Name = "ledTest";
            this.ledTest.On = true;
            this.ledTest.Size = new System.Drawing.Size(16, 18);
            this.ledTest.TabIndex = 38;
            // 
            // ledPreAlarm
            // 
            this.ledPreAlarm.BackColor = System.Drawing.Color.Transparent;
            this.ledPreAlarm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledPreAlarm.Color = System.Drawing.Color.Yellow;
            this.ledPreAlarm.Location = new System.Drawing.Point(20, 105);
            this.ledPreAlarm.Name = "ledPreAlarm";
            this.ledPreAlarm.On = true;
            this.ledPreAlarm.Size = new System.Drawing.Size(16, 18);
            this.ledPreAlarm.TabIndex = 37;
            // 
            // ledFault
            // 
            this.ledFault.BackColor = System.Drawing.Color.Transparent;
            this.ledFault.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledFault.Color = System.Drawing.Color.Yellow;
            this.ledFault.Location = new System.Drawing.Point(20, 72);
            this.ledFault.Name = "ledFault";
            this.ledFault.On = true;
            this.ledFault.Size = new System.Drawing.Size(16, 18);
            this.ledFault.TabIndex = 36;
            // 
            // ledDisabledQueue
            // 
            this.ledDisabledQueue.BackColor = System.Drawing.Color.Transparent;
            this.ledDisabledQueue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledDisabledQueue.Color = System.Drawing.Color.Yellow;
            this.ledDisabledQueue.Location = new System.Drawing.Point(549, 201);
            this.ledDisabledQueue.Name = "ledDisabledQueue";
            this.ledDisabledQueue.On = true;
            this.ledDisabledQueue.Size = new System.Drawing.Size(16, 18);
            this.ledDisabledQueue.TabIndex = 35;
            // 
            // ledTestQueue
            // 
            this.ledTestQueue.BackColor = System.Drawing.Color.Transparent;
            this.ledTestQueue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledTestQueue.Color = System.Drawing.Color.Yellow;
            this.ledTestQueue.Location = new System.Drawing.Point(549, 149);
            this.ledTestQueue.Name = "ledTestQueue";
            this.ledTestQueue.On = true;
            this.ledTestQueue.Size = new System.Drawing.Size(16, 18);
            this.ledTestQueue.TabIndex = 34;
            // 
            // ledFire
            // 
            this.ledFire.BackColor = System.Drawing.Color.Transparent;
            this.ledFire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledFire.Color = System.Drawing.Color.Red;
            this.ledFire.Location = new System.Drawing.Point(20, 37);
            this.ledFire.Name = "ledFire";
            this.ledFire.On = true;
            this.ledFire.Size = new System.Drawing.Size(16, 18);
            this.ledFire.TabIndex = 33;
            // 
            // ledFireQueue
            // 
            this.ledFireQueue.BackColor = System.Drawing.Color.Transparent;
            this.ledFireQueue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledFireQueue.Color = System.Drawing.Color.Red;
            this.ledFireQueue.Location = new System.Drawing.Point(549, 43);
            this.ledFireQueue.Name = "ledFireQueue";
            this.ledFireQueue.On = true;
            this.ledFireQueue.Size = new System.Drawing.Size(16, 18);
            this.ledFireQueue.TabIndex = 32;
            // 
            // ledFaultQueue
            // 
            this.ledFaultQueue.BackColor = System.Drawing.Color.Transparent;
            this.ledFaultQueue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ledFaultQueue.Color = System.Drawing.Color.Yellow;
            this.ledFaultQueue.Location = new System.Drawing.Point(549, 96);
            this.ledFaultQueue.Name = "ledFaultQueue";
            this.ledFaultQueue.On = true;
            this.ledFaultQueue.Size = new System.Drawing.Size(16, 18);
            this.ledFaultQueue.TabIndex = 31;
            // 
            // FormPanelSkin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::IxdeRia.Properties.Resources.PanelSkin;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(622, 408);
            this.Controls.Add(this.ledZone16More);
            this.Controls.Add(this.ledZone15);
            this.Controls.Add(this.ledZone14);
            this.Controls.Add(this.ledZone13);
            this.Controls.Add(this.ledZone12);
            this.Controls.Add(this.ledZone11);
            this.Controls.Add(this.ledZone10);
            this.Controls.Add(this.ledZone9);
            this.Controls.Add(this.ledZone8);
            this.Controls.Add(this.ledZone7);
            this.Controls.Add(this.ledZone6);
            this.Controls.Add(this.ledZone5);
            this.Controls.Add(this.ledZone4);
            this.Controls.Add(this.ledZone3);
            this.Controls.Add(this.ledZone2);
            this.Controls.Add(this.ledZone1);
            this.Controls.Add(this.ledSoundersToggle);
            this.Controls.Add(this.ledBuzzerSilence);
            this.Controls.Add(this.ledDelaysActive);
            this.Controls.Add(this.ledDisableSelectedDetectors);
            this.Controls.Add(this.ledDisableSounders);
            this.Controls.Add(this.ledDisableAuxiliary);
            this.Controls.Add(this.ledSystemFault);
            this.Controls.Add(this.ledSupplyFault);
            this.Controls.Add(this.ledAlarmFault);
            this.Controls.Add(this.ledSystemOn);
            this.Controls.Add(this.ledDisabled);
            this.Controls.Add(this.ledTest);
            this.Controls.Add(this.ledPreAlarm);
            this.Controls.Add(this.ledFault);
            this.Controls.Add(this.ledDisabledQueue);
            this.Controls.Add(this.ledTestQueue);
            this.Controls.Add(this.ledFire);
            this.Controls.Add(this.ledFireQueue);
            this.Controls.Add(this.ledFaultQueue);
            this.Controls.Add(this.lbScreen);
            this.Controls.Add(this.btDelayActive);
            this.Controls.Add(this.btSelectedDevices);
            this.Controls.Add(this.btSoundersDisabled);
            this.Controls.Add(this.btAuxRelay);
            this.Controls.Add(this.btDisabled);
            this.Controls.Add(this.btTest);
            this.Controls.Add(this.btFault);
            this.Controls.Add(this.btFire);
            this.Controls.Add(this.btSilenceBuzzer);
            this.Controls.Add(this.btReset);
            this.Controls.Add(this.btSounderToggle);
            this.Controls.Add(this.btDown);
            this.Controls.Add(this.btEnter);
            this.Controls.Add(this.btUp);
            this.Controls.Add(this.btRight);
            this.Controls.Add(this.btLeft);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPanelSkin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Panel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPanelSkin_FormClosing);
            this.Load += new System.EventHandler(this.FormPanelSkin_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FormPanelSkin_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormPanelSkin_MouseMove);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
