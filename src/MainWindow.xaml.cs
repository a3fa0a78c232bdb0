/*
 * Declares the private state of the main window: feature flags, two current-limit constants,
 * counters, a background task with its cancellation objects, three UI timers, a chart axis and
 * fixed colours. Nothing is initialised here except the constants and the readonly colours.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace ObvoVel {

    public partial class MainWindow : Window {

        #region private members

        private bool isMonitorStrokeMM;
        private bool isMonitorSpeedMM;
        private bool hallPositionwasactive;
        private bool isDelayedOpeningAllowed;
        /// <summary>
        /// Per-supply current limits as fixed constants; the 24V value is about half the 12V value.
        /// </summary>
        private const double safe_max_current_12V = 12.5;
        private const double safe_max_current_24V = 6.5;
        private int basic1;
        private int basic2;
        private int maxHallForDiag;
        private Task buttonSender;
        private CancellationToken bSenderCancelToken;
        private CancellationTokenSource cts;
        private bool pauseSendInfos;
        /// <summary>
        /// DispatcherTimer ticks run on the window's UI thread, so their handlers can touch
        /// controls directly but block the UI while they run.
        /// </summary>
        private DispatcherTimer timerConnect;
        private DispatcherTimer timerStateListener;
        private DispatcherTimer timerSpeedListener;
        private int speedInfotime;
        private ZustandsHandler.STZustand zustand;
        private OxyPlot.Wpf.LinearAxis advancedAxisMMS;
        /// <summary>
        /// Colours of the buttons, section borders, current slider and section rectangles. Set by
        /// the field initializers, so they exist before InitializeComponent runs.
        /// </summary>
        private readonly Brush ClearBluebrush = new SolidColorBrush(Color.FromRgb(0, 160, 222));
        private readonly Brush darkGreybrush = new SolidColorBrush(Colors.DarkGray);
        private readonly Brush deepYellowbrush = new SolidColorBrush(Color.FromRgb(255, 190, 0));
        private readonly Brush Greenbrush = new SolidColorBrush(Colors.Green);
        private readonly Brush Redbrush = new SolidColorBrush(Colors.Red);
        private readonly Brush LightGreybrush = new SolidColorBrush(Colors.LightGray);
        /// <summary>
        /// Same shades as deepYellowbrush and darkGreybrush, kept as Color values rather than
        /// brushes.
        /// </summary>
        private readonly Color deepYellow = Color.FromRgb(255, 190, 0);
        private readonly Color darkGrey = Colors.DarkGray;

        #endregion private members
    }
}
