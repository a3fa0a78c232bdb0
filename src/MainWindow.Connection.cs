/*
 * Connects the window to the device over ConnectionManager, drives it and plots what it reports.
 * The Connect button starts a one-second timer running PruefeVerbindung, which repeats an ID 3
 * message until an ID 4 answer arrives. It then enables the controls, reads the version and state
 * bytes, starts a 98 ms state timer and reads two basic setting bytes whose bits decide the button
 * and 12 V checks. Open and Close start a background task that repeats a move message every 40 ms
 * until the shared cts and buttonSender pair is cancelled. PruefeSpeedInfos decodes speed messages
 * into the lists the oscilloscope series use as their ItemsSource.
 */
using OxyPlot;
using OxyPlot.Wpf;
using Microsoft.Win32;
using ObvoVel.ModelViews;
using ObvoVel.Sliderberechnungen;
using System.Windows;
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.IO;
using System.Windows.Threading;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using Newtonsoft.Json;
using System.Windows.Documents;
using System.Resources;
using System.Windows.Markup;

namespace ObvoVel
{
    public partial class MainWindow : Window
    {
        // Current limits of the Easy current sliders' colours
        #region AttributesEasyCurrentColours
        private double[] easyColourValues = new double[] { 3.5, 5 };
        #endregion
        // Attributes for Oscilloscope
        #region AttributesOscilloscope
        private List<DataPoint> strokeListe = new List<DataPoint>();
        /// <summary>
        /// Stroke converted to millimetres; PruefeSpeedInfos fills it only when the drive has a
        /// positive gear ratio and spindle pitch.
        /// </summary>
        private List<DataPoint> strokeMMListe = new List<DataPoint>();
        /// <summary>
        /// Points are (speedInfotime, value); ListeLeeren empties these lists with Clear, so each
        /// list object stays the series' ItemsSource.
        /// </summary>
        private readonly List<DataPoint> stromListe = new List<DataPoint>();
        private readonly List<DataPoint> pwmListe = new List<DataPoint>();
        private readonly List<DataPoint> speedListe = new List<DataPoint>();
        /// <summary>
        /// Speed in millimetres per time unit, filled under the same gear ratio and spindle pitch
        /// condition as strokeMMListe.
        /// </summary>
        private readonly List<DataPoint> speedMMListe = new List<DataPoint>();
        /// <summary>
        /// Oscilloscope series; the constructor links each to its list and sets its title and
        /// colour.
        /// </summary>
        private readonly LineSeries werteStroke = new LineSeries();
        private readonly LineSeries werteStrom = new LineSeries();
        private readonly LineSeries wertePWM = new LineSeries();
        private readonly LineSeries werteSpeed = new LineSeries();
        #endregion
        // Series for Monitor-Section
        #region SeriesMonitor
        private readonly LineSeries easySpeedOpen = new LineSeries();
        /// <summary>
        /// Series for the Easy and Advanced monitor plots; only their colours are set here, with
        /// dark blue for opening and light blue for closing.
        /// </summary>
        private readonly LineSeries easySpeedClose = new LineSeries();
        private readonly LineSeries advSpeedOpen = new LineSeries();
        private readonly LineSeries advSpeedClose = new LineSeries();
        #endregion
        // Attributes for Sliders
        #region AttributesForSliders
        private readonly AdvAllSectionsEinstellungen advPrefs = new AdvAllSectionsEinstellungen();
        private readonly EasyViewModel easyModel = new EasyViewModel();
        private readonly ApplicationModel applicationModel = new ApplicationModel();
        /// <summary>
        /// Five gray frames on the advanced monitor, kept in this array so they can be reached
        /// after the constructor has added them to the plot.
        /// </summary>
        private RectangleAnnotation[] grayRectangle_adv = new RectangleAnnotation[5];
        private readonly AntriebViewModel antrieb = new AntriebViewModel();
        #endregion

        #region PrivateAttributes
        private string jsonDirectory = "c:\\";
        /// <summary>
        /// Stops a running open or close sender when the window is finalized, so its loop does not
        /// keep sending move messages.
        /// </summary>
        ~MainWindow()
        {
            if (buttonSender != null)
            {
                cts.Cancel();
                buttonSender = null;
            }
        }
        #endregion
        // Konstruktor, der die Attribute für die gewünschten Farben beim Oscilloskop setzt.
        public MainWindow()
        {
            // InitializeComponent must run first because every later line uses plot, grid and
            // label elements created from the XAML.
            InitializeComponent();
            werteStroke.Title = "Stroke in %";
            werteStroke.ItemsSource = strokeListe;
            werteStroke.Color = Color.FromRgb(244, 164, 96);
            // The IndexOf check keeps the series from being added to the plot twice.
            if (plot.Series.IndexOf(werteStroke) < 0) plot.Series.Add(werteStroke);
            werteStrom.Title = "Current in A";
            werteStrom.ItemsSource = stromListe;
            wertePWM.Title = "PWM in %";
            wertePWM.ItemsSource = pwmListe;
            wertePWM.Color = Color.FromRgb(0, 205, 0);
            werteSpeed.Title = "Speed in rpm";
            werteSpeed.ItemsSource = speedListe;
            werteSpeed.Color = Color.FromRgb(100, 149, 237);
            if (plot.Series.IndexOf(werteSpeed) < 0) plot.Series.Add(werteSpeed);
            // Monitor-Series begin
            easySpeedOpen.Color = Color.FromRgb(0, 0, 139);
            easySpeedClose.Color = Color.FromRgb(173, 216, 230);
            advSpeedOpen.Color = Color.FromRgb(0, 0, 139);
            advSpeedClose.Color = Color.FromRgb(173, 216, 230);
            // Monitor-Series end
            // Default Step Response for Program Start
            SetzeGuiElementeAusJsonDatei("smartStandard.json", false, MotionPrefsLevel.Device, false);
            // Einstellungen
            EasySlidergrid.DataContext = easyModel;
            // The advanced grid binds to advPrefs.ActiveModel, the model chosen for the active
            // section, not to advPrefs itself.
            advancedSectionGrid.DataContext = advPrefs.ActiveModel;
            ApplicationConfigGrid.DataContext = applicationModel;
            AntriebsGrid.DataContext = antrieb;
            // Drawing of Arrows and Labels in Easy_Monitor
            easyPlot.Annotations.Add(new ArrowAnnotation { StartPoint = new DataPoint(10, 6300), EndPoint = new DataPoint(60, 6300), Color = Color.FromRgb(25, 70, 125) });
            easyPlot.Annotations.Add(new TextAnnotation { TextPosition = new DataPoint(63, 6300), Text = "Opening speed", Padding = new Thickness(0, 0, 0, 0), Stroke = Colors.White, TextColor = Color.FromRgb(25, 70, 125), VerticalAlignment = System.Windows.VerticalAlignment.Center });
            easyPlot.Annotations.Add(new TextAnnotation { TextPosition = new DataPoint(63, 6100), Text = "Closing speed", TextColor = Color.FromRgb(0, 160, 222), Padding = new Thickness(0, 0, 0, 0), Stroke = Colors.White, VerticalAlignment = System.Windows.VerticalAlignment.Center });
            easyPlot.Annotations.Add(new ArrowAnnotation { EndPoint = new DataPoint(10, 6100), StartPoint = new DataPoint(60, 6100), Color = Color.FromRgb(0, 160, 222) });
            // Drawing of Arrows, Rectangles and Labels in Advanced_Monitor
            advancedPlot.Annotations.Add(new ArrowAnnotation { StartPoint = new DataPoint(64, 6300), EndPoint = new DataPoint(79, 6300), Color = Color.FromRgb(25, 70, 125) });
            advancedPlot.Annotations.Add(new ArrowAnnotation { EndPoint = new DataPoint(64, 5900), StartPoint = new DataPoint(79, 5900), Color = Color.FromRgb(0, 160, 222) });
            for (int i = 0; i < grayRectangle_adv.Length; i++)
            {
                // Each frame starts at x 200 to 220 and y 0 to 6500 with a transparent fill, so
                // only its gray outline shows.
                grayRectangle_adv[i] = new RectangleAnnotation { Stroke = Colors.Gray, MinimumY = 0, MinimumX = 200, MaximumX = 220, MaximumY = 6500, StrokeThickness = 2, Fill = Colors.Transparent };
                advancedPlot.Annotations.Add(grayRectangle_adv[i]);
            }
            advancedPlot.Annotations.Add(new TextAnnotation { TextPosition = new DataPoint(80, 6300), Text = "Opening speed", Padding = new Thickness(0, 0, 0, 0), Stroke = Colors.White, TextColor = Color.FromRgb(25, 70, 125), VerticalAlignment = System.Windows.VerticalAlignment.Center });
            advancedPlot.Annotations.Add(new TextAnnotation { TextPosition = new DataPoint(80, 5900), Text = "Closing speed", TextColor = Color.FromRgb(0, 160, 222), Padding = new Thickness(0, 0, 0, 0), Stroke = Colors.White, VerticalAlignment = System.Windows.VerticalAlignment.Center });
            // The slider defaults are set last, after the monitors and data contexts exist, so
            // they appear in the bound grids.
            SetDefaultSliders();
        }

        // Methods
        #region Methods
        private void SetDefaultSliders()
        {
            // default easy sliders
            easyModel.SpeedClose = 20;
            // Easy mode starts at speed 20, soft start 60, soft stop 0, current limit 3.5 and
            // collision detection 71 in both directions.
            easyModel.SpeedOpen = 20;
            easyModel.SoftStartOpen = 60;
            easyModel.SoftStartClose = 60;
            easyModel.SoftStopOpen = 0;
            easyModel.SoftStopClose = 0;
            easyModel.MaxCurrentOpen = 3.5;
            easyModel.MaxCurrentClose = 3.5;
            easyModel.CollisionDetectOpen = 71;
            easyModel.CollisionDetectClose = 71;
            // default advanced sliders
            SetSectionButtonsAdvNewValues(null, 1);
            advPrefs.NumSections = 1;
            advPrefs.GetAdvancedSection(0).CollisionDetectClose = 71;
            advPrefs.GetAdvancedSection(0).CollisionDetectOpen = 71;
            advPrefs.GetAdvancedSection(0).SpeedClose = 20;
            advPrefs.GetAdvancedSection(0).SpeedOpen = 20;
            advPrefs.GetAdvancedSection(0).SoftStartClose = 60;
            advPrefs.GetAdvancedSection(0).SoftStartOpen = 60;
            advPrefs.GetAdvancedSection(0).MaxCurrentClose = 3.5;
            advPrefs.GetAdvancedSection(0).MaxCurrentOpen = 3.5;
            advPrefs.GetAdvancedSection(0).ReverseClose = 0;
            advPrefs.GetAdvancedSection(0).ReverseOpen = 0;
            advPrefs.GetAdvancedSection(0).StrokeMax = 100;
            // Section 0 becomes the active section; SetActiveSectionOptAndCalc is called with
            // false as its second argument.
            SetActiveSectionOptAndCalc(0, false);
        }

        /// <summary>
        /// Reports whether the device shows a move button as pressed, read from bits of basic1 and
        /// basic2; for a non-negative integer, (x / 0x20) % 2 == 1 tests bit 5.
        /// </summary>
        private bool IsPressedButton()
        {
            // close pressed
            if (zustand == ZustandsHandler.STZustand.INIT_STATE && (basic2 / 0x20) % 2 == 1) return true;
            if ((basic1 / 0x8) % 2 == 1) return true; // open pressed
            if ((basic2 / 0x40) % 2 == 1) return true; // close pressed
            return false;
        }

        /// <summary>
        /// Bit 1 of basic1 set means 24 V mode, so the method returns false; the fallback value
        /// basic1 = 2 has this bit set and selects 24 V.
        /// </summary>
        private bool Is12VModus()
        {
            if (((basic1 / 0x02) % 2) == 1)
                return false;
            return true;
        }

        /// <summary>
        /// Works as a toggle: if a sender is running and the device reports no pressed button, the
        /// sender stops; otherwise an open sender starts and cancels any earlier one.
        /// </summary>
        private void Open_Click(object sender, RoutedEventArgs e)
        {
            if (!IsPressedButton() && buttonSender != null)
            {
                //Check if currently sending messages -> stop sending it then
                cts.Cancel();
                buttonSender = null;
            }
            else
            {
                StarteButtonSenderOeffnen();
            }
        }
        /// <summary>
        /// Sends one open message, ID 7 with data byte 1; exceptions are swallowed so the 40 ms
        /// sender loop keeps going after a failed send.
        /// </summary>
        private static void SendeOeffnen()
        {
            try { ConnectionManager.GetInstance().SendMessage(new Nachricht(7, 1, new byte[] { 1 })); }
            catch (Exception) { }
            return;
        }
        private void StarteBewegungsinformationsübertragung()
        {
            // Sends ID 19 with 1 and expects a one-byte answer echoing 1 within the 1000 timeout;
            // a missing or different answer throws IOException.
            Nachricht antwort = ConnectionManager.AnswerToMessageTestID(new Nachricht(19, 1, new byte[] { 1 }), 1000);
            if (antwort == null || antwort.DLC != 1 || antwort.GetData(0) != 1) throw new IOException("Failed to start logging");
        }
        private void StoppeBewegungsinformationsübertragung()
        {
            // Same exchange as the start call, but with data 0, and the answer must echo 0.
            Nachricht antwort = ConnectionManager.AnswerToMessageTestID(new Nachricht(19, 1, new byte[] { 0 }), 1000);
            if (antwort == null || antwort.DLC != 1 || antwort.GetData(0) != 0) throw new IOException("Failed to stop logging");
        }
        /// <summary>
        /// Resets the time axis to 0 and empties every plot list, so the next speed message plots
        /// at time 50.
        /// </summary>
        private void DiagramInfoszurücksetzen()
        {
            speedInfotime = 0;
            ListeLeeren();
        }
        private void ListeLeeren()
        {
            strokeListe.Clear();
            speedListe.Clear();
            stromListe.Clear();
            pwmListe.Clear();
            strokeMMListe.Clear();
            speedMMListe.Clear();
        }

        private void GetPrefsFromECUBPressed(object sender, RoutedEventArgs e)
        {
            // Reading settings needs a standing device; otherwise an info dialog appears and
            // nothing is read.
            if (!IsStoppedZustand())
            {
                new Meldung(Meldung.Messagetype.info, "Device must be standing still to do this command.") { Owner = this }.ShowDialog();
                return;
            }
            // Easy and Advanced views cannot show the read values, so the user must confirm a
            // switch to the Expert tab; answering No cancels the read.
            if (IsEasyMotionVisible() || IsAdvancedMotionVisible())
            {
                bool? result = new Meldung(Meldung.Messagetype.Yes_No, "Only Expert parameters can be read from the ECU." +
                    "Are you sure that you want to read the parameters and switch to Expert Mode?“") { Owner = this }.ShowDialog();
                if (result == false) return;
                HeaderExpert.IsSelected = true;
            }
            // PrefsGetter is told whether the ECU version allows delayed opening before the read
            // dialog runs.
            PrefsGetter.isOpeningDelayedAllowed = isDelayedOpeningAllowed;
            ReadLoadSettings rsLoad = new ReadLoadSettings("Read") { Owner = this };
            (getPrefsFromECUB.Template.FindName("rectButton", getPrefsFromECUB) as Rectangle).Fill = new SolidColorBrush(Colors.White);
            getPrefsFromECUB.Foreground = ClearBluebrush;
            // The read values are applied only when the dialog returns true, followed by the
            // maximum stroke check and the operating data read.
            if (rsLoad.ShowDialog() == true)
            {
                SetzeGuiElementeAusEinstellungen(PrefsGetter.prefs, MotionPrefsLevel.Device);
                UpdateMaximumStrokeAfterSettingsRead();
                GetBelastungsInfos();
            }
            (getPrefsFromECUB.Template.FindName("rectButton", getPrefsFromECUB) as Rectangle).Fill = ClearBluebrush;
            getPrefsFromECUB.Foreground = new SolidColorBrush(Colors.White);
        }

        /// <summary>
        /// If SetIntfromText reports failure for the maximum hall count field, the field is reset
        /// to HallNumOpenHC and its background goes back to white.
        /// </summary>
        private void UpdateMaximumStrokeAfterSettingsRead()
        {
            bool fehler = false;
            int numHallsMax;

            if (!SetIntfromText(basis_numHallsMax_T, out numHallsMax, ref fehler))
            {
                basis_numHallsMax_T.Text = applicationModel.HallNumOpenHC.ToString();
                basis_numHallsMax_T.Background = Brushes.White;
            }
        }
        /// <summary>
        /// Shows the last update date and the movement count from MoreInfos; any exception clears
        /// the label and shows an error dialog.
        /// </summary>
        private void GetBelastungsInfos()
        {
            try
            {
                MoreInfos moreInfos = MoreInfos.GetMoreInfos();
                moreInfosLabel.Content = "Last Update at " + moreInfos.LastupdateDate.ToShortDateString() + ". Number of Operations: " + moreInfos.NumLastMovements.ToString();
            }
            catch (Exception)
            {
                moreInfosLabel.Content = "";
                new Meldung(Meldung.Messagetype.Error, "Failed to read operating data.") { Owner = this }.ShowDialog();
            }
        }

        /// <summary>
        /// Decides from the ECU version whether delayed opening is offered: 2.0.0 gives true, 1.3.0
        /// true, 1.2.1 true, 1.1.5 true, 1.1.4 false and 1.0.9 false.
        /// </summary>
        private bool testVersionForDealyedOpening(int Version, int Revision, int Build)
        {
            if (Version > 1) return true;
            if (Version < 1) return false;
            if (Revision > 2) return true;
            // With Revision 2, Build must be above 0; control reaches the Revision < 1 check only
            // for Revision 0 or 1.
            if (Revision == 2)
                if (Build > 0) return true;
                else return false;
            if (Revision < 1) return false;
            if (Build >= 5) return true;
            return false;
        }

        /// <summary>
        /// Runs each second from timerConnect and handles one received message per tick until an ID
        /// 4 answer marks the device as connected.
        /// </summary>
        private void PruefeVerbindung(object info, EventArgs ea)
        {
            Nachricht antwort = ConnectionManager.GetInstance().GetMessage();
            // A message that is not a valid ID 4 answer, including null, leads to the else branch,
            // which sends ID 3 again.
            if (antwort != null && antwort.IsMessageOk && antwort.Id == 4)
            {
                //Button "verbinden" wird deaktiviert, statt dessen aktiv: trennen und zustand
                Gerätezustandslabel.Content = ZustandsHandler.GetLabelText(ZustandsHandler.STZustand.INIT_STATE);
                trennungsButton.IsEnabled = true;
                verbindungsButton.IsEnabled = false;
                open.IsEnabled = true;
                close.IsEnabled = true;
                ortsangabeButton.IsEnabled = true;
                // The upload and read buttons are shown only while the Motion Control tab is
                // selected.
                if (HeaderMotionControl.IsSelected)
                {
                    getPrefsFromECUB.IsEnabled = true;
                    uploadPrefsB.IsEnabled = true;
                    uploadPrefsB.Visibility = Visibility.Visible;
                    getPrefsFromECUB.Visibility = Visibility.Visible;
                }
                MonitorHeader.IsEnabled = true;
                // The connect timer is stopped so later ticks do not handle the connection a
                // second time.
                timerConnect.Stop();
                ecuVersionslabel.IsEnabled = true;
                UpdateOpData_B.IsEnabled = true;
                // Data bytes 0 to 2 are major, revision and build; an answer with 3 bytes 1, 2, 5
                // shows "1.2.5" and allows delayed opening.
                if (antwort.DLC >= 3)
                {
                    ecuVersionslabel.Content = "Software - Version of the ECU: " + antwort.GetData(0) + "."
                                                                                 + antwort.GetData(1) + "."
                                                                                 + antwort.GetData(2);
                    isDelayedOpeningAllowed = testVersionForDealyedOpening(antwort.GetData(0), antwort.GetData(1), antwort.GetData(2));
                    // A fourth byte is the device state; it is passed to ConnectionManager so
                    // GetState in PruefeZustand starts from this value.
                    if (antwort.DLC >= 4)
                    {
                        zustand = (ZustandsHandler.STZustand)antwort.GetData(3);
                        ConnectionManager.GetInstance().SetState(zustand);
                        Gerätezustandslabel.Content = ZustandsHandler.GetLabelText(zustand);
                    }
                }
                else isDelayedOpeningAllowed = false;

                if (isDelayedOpeningAllowed) DelayStackPanel1.IsEnabled = true;
                else
                {
                    application_opening_delay_checkbox.IsChecked = false;
                    DelayStackPanel1.IsEnabled = false;
                }

                //Der DispatcherTimer nimmt nun die Aufgabe wahr Änderungen des Zustands zu detektieren.
                timerStateListener = new DispatcherTimer();
                timerStateListener.Tick += new EventHandler(PruefeZustand);
                timerStateListener.Interval = new TimeSpan(0, 0, 0, 0, 98);
                timerStateListener.Start();

                // Reading the basic setting bytes starts at attempt 0.
                ErfrageBasicPrefs(0);
            }
            else
                ConnectionManager.GetInstance().SendMessage(new Nachricht(3, 0, new byte[0]));
        }

        /// <summary>
        /// Reads the bytes at ADR_BASIC1 and ADR_BASIC2 with ID 13 messages, then the maximum hall
        /// count used to scale stroke percent.
        /// </summary>
        private void ErfrageBasicPrefs(int versuch)
        {
            try
            {
                // The address goes out as high byte then low byte; address 0x0123 becomes 0x01 and
                // 0x23.
                byte[] daten = { (byte)(Adressen.ADR_BASIC1 / 256), (byte)(Adressen.ADR_BASIC1 % 256) };
                Nachricht antwort = ConnectionManager.AnswerToMessage(new Nachricht(13, 2, daten), 500);
                basic1 = antwort.GetData(0);
                daten = new byte[] { (byte)(Adressen.ADR_BASIC2 / 256), (byte)(Adressen.ADR_BASIC2 % 256) };
                antwort = ConnectionManager.AnswerToMessage(new Nachricht(13, 2, daten), 500);
                basic2 = antwort.GetData(0);
                maxHallForDiag = PrefsGetter.GetMaxHallSignals();
            }
            catch (NullReferenceException)
            {
                // A null answer makes GetData throw NullReferenceException; attempts 0, 1 and 2
                // run before the defaults are used.
                if (versuch < 2) ErfrageBasicPrefs(versuch + 1);
                else
                {
                    maxHallForDiag = applicationModel.HallNumOpenHC;
                    // Fallback values: basic1 = 2 selects 24 V mode and reports no open button,
                    // and basic2 = 0 reports no close button.
                    basic1 = 2;
                    basic2 = 0;
                }
            }
            catch (Exception)
            {
                maxHallForDiag = applicationModel.HallNumOpenHC;
                basic1 = 2;
                basic2 = 0;
            }
        }

        /// <summary>
        /// Updates the state label on every tick and stops a running sender once the state has
        /// changed to a stopped one.
        /// </summary>
        private void PruefeZustand(object info, EventArgs ea)
        {
            ZustandsHandler.STZustand alt = zustand;
            zustand = ConnectionManager.GetInstance().GetState();
            Gerätezustandslabel.Content = ZustandsHandler.GetLabelText(zustand);
            if (alt != zustand)
            {
                if (buttonSender != null && IsStoppedZustand())
                {
                    cts.Cancel();
                    buttonSender = null;
                }
            }
        }

        /// <summary>
        /// Decodes one 8-byte ID 21 message into speed, current, stroke and PWM points;
        /// pauseSendInfos skips the tick and the message is not read.
        /// </summary>
        private void PruefeSpeedInfos(object info, EventArgs ea)
        {
            if (pauseSendInfos) return;
            Nachricht antwort = ConnectionManager.GetInstance().GetSpeedMessage();
            if (antwort != null && antwort.Id == 21 && antwort.DLC == 8 && antwort.IsMessageOk)
            {
                // Each accepted message moves the time axis on by 50, so points are evenly spaced
                // whatever the real arrival time.
                speedInfotime += 50;
                int speedrpm = 256 * antwort.GetData(0) + antwort.GetData(1);
                // The raw value is divided by 5 and rounded half up; bytes 0x13, 0x88 give 5000
                // raw, which plots as 1000 rpm.
                speedrpm = (int)(0.5 + speedrpm / 5.0);
                double currentfactor = MaxStromEinstellungen.Is24VFactor;
                // The current divisor depends on the supply mode read from basic1, and the result
                // is rounded to one decimal.
                if (Is12VModus()) currentfactor = MaxStromEinstellungen.Is12VFactor;
                double stromA = Math.Round((256 * antwort.GetData(2) + antwort.GetData(3)) / currentfactor, 1);
                int strokeneu = antwort.GetData(4) * 256 + antwort.GetData(5);
                // Bytes 4 and 5 form a signed 16-bit stroke; 0xFF, 0xFE give 65534, which becomes
                // -2.
                if (strokeneu >= 32768) strokeneu = strokeneu - 65536;
                if (antrieb.GearBoxRatio > 0 && antrieb.Spindlepitch > 0)
                {
                    int strokemm = AntriebViewModel.GetStrokeMMS(strokeneu, antrieb);
                    strokeMMListe.Add(new DataPoint(speedInfotime, strokemm));
                    int speedmm = AntriebViewModel.GetSpeedMMS(speedrpm, antrieb);
                    speedMMListe.Add(new DataPoint(speedInfotime, speedmm));
                }
                // Stroke in percent of maxHallForDiag, for example 150 of 300 gives 50.
                double strokeProzent = Math.Round(strokeneu * 100.0 / maxHallForDiag, 2);
                int pwm = antwort.GetData(6) * 256 + antwort.GetData(7);
                if (pwm > 800) pwm = 800; //800 entspricht 100% pwm
                if (zustand == ZustandsHandler.STZustand.OPENING || zustand == ZustandsHandler.STZustand.REVERSE_OPENING)
                    pwm = 800 - pwm; //800 entspricht 0% im öffnenden Zustand
                // 800 steps map to 100 %, so dividing by 8 gives percent, for example 400 gives
                // 50.
                double pwmInPro = Math.Round(pwm / 8.0, 2);

                strokeListe.Add(new DataPoint(speedInfotime, strokeProzent));
                pwmListe.Add(new DataPoint(speedInfotime, pwmInPro));
                speedListe.Add(new DataPoint(speedInfotime, speedrpm));
                stromListe.Add(new DataPoint(speedInfotime, stromA));
                // The plot is redrawn with true, so it rereads the lists that were just appended
                // to.
                plot.InvalidatePlot(true);
            }
        }

        private void VerbindungsButton_Click(object sender, RoutedEventArgs e)
        {
            // The button text holds the state: "Cancel" means a connection attempt is running and
            // clicking it stops the attempt.
            if (verbindungsButton.Content.Equals("Cancel"))
            {
                //Der DispatcherTimer Timer wird gestoppt
                timerConnect.Stop();
                //Texteingabe bleibt
                step2label.IsEnabled = true;
                //Button wird wieder auf den Zustand vor der Aktion gesetzt
                verbindungsButton.Content = "Connect";
            }
            else
            {
                // If the port cannot be opened, an error is shown and no polling timer starts.
                if (!ConnectionManager.GetInstance().OpenPort()) {
                    new Meldung(Meldung.Messagetype.Error, "Could not connect to device!") { Owner = this }.ShowDialog();
                    return;
                }

                //Ein DispatcherTimer wird erzeugt
                if (timerConnect == null)
                {
                    // The timer is created once and reused on later attempts, so PruefeVerbindung
                    // is registered only once.
                    timerConnect = new DispatcherTimer();
                    timerConnect.Tick += new EventHandler(PruefeVerbindung);
                    timerConnect.Interval = new TimeSpan(0, 0, 0, 1);
                }
                if (!timerConnect.IsEnabled)
                    timerConnect.Start();


                //Texteingabe deaktivieren ...
                step2label.IsEnabled = false;

                //Button textänderung
                verbindungsButton.Content = "Cancel";
            }
        }

        /// <summary>
        /// Mirror of Open_Click for closing: it stops a running sender when no button is pressed,
        /// otherwise it starts the close sender.
        /// </summary>
        private void Close_Click(object sender, RoutedEventArgs e)
        {
            // Not open or close Button Pressed -> Stop sending
            if (!IsPressedButton() && buttonSender != null)
            {
                //Check if currently sending messages -> stop sending it then
                cts.Cancel();
                buttonSender = null;
            }
            else
            {
                StarteButtonSenderSchliessen();
            }
        }

        /// <summary>
        /// Cancels any running sender, then starts a task that sends the open message every 40 ms
        /// until its token is cancelled.
        /// </summary>
        private void StarteButtonSenderOeffnen()
        {
            // A sender that still runs is stopped, and each loop keeps its own token.
            cts?.Cancel();
            cts = new CancellationTokenSource();
            bSenderCancelToken = cts.Token;
            // The loop keeps its own local token, so replacing cts later still stops this loop
            // through the earlier Cancel.
            CancellationToken token = bSenderCancelToken;
            buttonSender = new Task(() =>
            {
                while (!token.IsCancellationRequested)
                {
                    SendeOeffnen();
                    System.Threading.Thread.Sleep(40);
                }
            }, bSenderCancelToken);
            buttonSender.Start();
        }
        /// <summary>
        /// Same pattern as StarteButtonSenderOeffnen, but repeating the close message.
        /// </summary>
        private void StarteButtonSenderSchliessen()
        {
            // A sender that still runs is stopped, and each loop keeps its own token.
            cts?.Cancel();
            cts = new CancellationTokenSource();
            bSenderCancelToken = cts.Token;
            CancellationToken token = bSenderCancelToken;
            buttonSender = new Task(() =>
            {
                while (!token.IsCancellationRequested)
                {
                    SendeSchließen();
                    System.Threading.Thread.Sleep(40);
                }
            }, bSenderCancelToken);
            buttonSender.Start();
        }

        /// <summary>
        /// Sends one close message, ID 5 with data byte 1; send errors are swallowed like in
        /// SendeOeffnen.
        /// </summary>
        private static void SendeSchließen()
        {
            try { ConnectionManager.GetInstance().SendMessage(new Nachricht(5, 1, new byte[] { 1 })); }
            catch (Exception) { }
            return;
        }

        /// <summary>
        /// The sender is stopped before the connection closes so no move message goes to a closed
        /// port.
        /// </summary>
        private void TrennungsButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (buttonSender != null)
                {
                    cts.Cancel();
                    buttonSender = null;
                }
                ConnectionManager.GetInstance().CloseConnection();
            }
            catch (Exception)
            {
                // If closing throws, the error dialog is shown and the method returns, leaving the
                // timers and controls in their connected state.
                new Meldung(Meldung.Messagetype.Error, "Problem at Disconnecting. Please Restart!") { Owner = this }.ShowDialog();
                return;
            }
            if (timerStateListener != null && timerStateListener.IsEnabled)
                timerStateListener.Stop();
            if (timerConnect != null && timerConnect.IsEnabled)
                timerConnect.Stop();
            verbindungsButton.IsEnabled = true;
            verbindungsButton.Content = "Connect";
            open.IsEnabled = false;
            close.IsEnabled = false;
            ortsangabeButton.IsEnabled = false;
            getPrefsFromECUB.IsEnabled = false;
            uploadPrefsB.IsEnabled = false;
            MonitorHeader.IsEnabled = false;
            // Controls are reset to the unconnected layout and the state goes back to INIT_STATE.
            zustand = ZustandsHandler.STZustand.INIT_STATE;
            Gerätezustandslabel.Content = "";
            trennungsButton.IsEnabled = false;
            step2label.IsEnabled = true;
            UpdateOpData_B.IsEnabled = false;
            ecuVersionslabel.Content = "Software - Version of the ECU: ";
            ecuVersionslabel.IsEnabled = false;
            moreInfosLabel.Content = "";
        }

        /// <summary>
        /// Opens the OrtsangabeW dialog with HallNumOpenHC, only while the device is standing
        /// still, and inverts the button colours while it is open.
        /// </summary>
        private void OrtsangabeButton_Click(object sender, RoutedEventArgs e)
        {
            if (!IsStoppedZustand())
            {
                new Meldung(Meldung.Messagetype.info, "Device must be standing still to do this command") { Owner = this }.ShowDialog();
                return;
            }
            (ortsangabeButton.Template.FindName("rectButton", ortsangabeButton) as Rectangle).Fill = new SolidColorBrush(Colors.White);
            ortsangabeButton.Foreground = ClearBluebrush;

            new OrtsangabeW(applicationModel.HallNumOpenHC) { Owner = this }.ShowDialog();
            (ortsangabeButton.Template.FindName("rectButton", ortsangabeButton) as Rectangle).Fill = ClearBluebrush;
            ortsangabeButton.Foreground = new SolidColorBrush(Colors.White);
            // InvalidateMeasure asks the button to measure its layout again after its colours are
            // restored.
            ortsangabeButton.InvalidateMeasure();
        }

        /// <summary>
        /// Writes text to one of the fifteen error labels; index 0 is Fehler1Label, and indices
        /// outside 0 to 14 are ignored.
        /// </summary>
        private void SetBugText(int fehlerIndex, string text)
        {
            switch (fehlerIndex)
            {
                case 0: Fehler1Label.Content = text; break;
                case 1: Fehler2Label.Content = text; break;
                case 2: Fehler3Label.Content = text; break;
                case 3: Fehler4Label.Content = text; break;
                case 4: Fehler5Label.Content = text; break;
                case 5: Fehler6Label.Content = text; break;
                case 6: Fehler7Label.Content = text; break;
                case 7: Fehler8Label.Content = text; break;
                case 8: Fehler9Label.Content = text; break;
                case 9: Fehler10Label.Content = text; break;
                case 10: Fehler11Label.Content = text; break;
                case 11: Fehler12Label.Content = text; break;
                case 12: Fehler13Label.Content = text; break;
                case 13: Fehler14Label.Content = text; break;
                case 14: Fehler15Label.Content = text; break;
            }
        }
        #endregion
    }
}
