using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace ObvoVel {

    public partial class MainWindow : Window {

        #region private members

        /// <summary>
        /// Fields without an initializer start as false, 0 or null. Until they are set, every flag
        /// here is off, every count is zero, and the timer, task and token source fields are null.
        /// </summary>
        private bool isMonitorStrokeMM;
        private bool isMonitorSpeedMM;
        private bool hallPositionwasactive;
        private bool isDelayedOpeningAllowed;
        /// <summary>
        /// Both limits are private constants, fixed at compile time. At their voltages they give
        /// close products: 12 × 12.5 = 150 and 24 × 6.5 = 156.
        /// </summary>
        private const double safe_max_current_12V = 12.5;
        private const double safe_max_current_24V = 6.5;
        private int basic1;
        private int basic2;
        private int maxHallForDiag;
        /// <summary>
        /// Cancelling the token does not stop this task by itself. The task ends early only where
        /// its own code checks the token or passes it on.
        /// </summary>
        private Task buttonSender;
        /// <summary>
        /// A CancellationToken is a copy bound to the source it was taken from. Whenever cts is
        /// replaced by a new CancellationTokenSource, this field has to be taken again from the new
        /// source. Otherwise cancelling the new source never reaches code holding this token. Until
        /// it is first assigned, the field holds the default token, which can never be cancelled.
        /// </summary>
        private CancellationToken bSenderCancelToken;
        /// <summary>
        /// Cancel and Dispose are separate steps. Cancelling leaves the source undisposed, and
        /// calling Cancel on a source that is already disposed throws ObjectDisposedException.
        /// </summary>
        private CancellationTokenSource cts;
        private bool pauseSendInfos;
        /// <summary>
        /// A DispatcherTimer raises Tick on the dispatcher thread that created it. Tick handlers
        /// can therefore touch the controls below directly, and any slow work inside a tick holds
        /// up the whole window for that long.
        /// </summary>
        private DispatcherTimer timerConnect;
        /// <summary>
        /// While enabled, a DispatcherTimer stays referenced by its Dispatcher. It keeps ticking
        /// until Stop is called, even after this field is set to null or given a new timer.
        /// </summary>
        private DispatcherTimer timerStateListener;
        private DispatcherTimer timerSpeedListener;
        private int speedInfotime;
        private ZustandsHandler.STZustand zustand;
        private OxyPlot.Wpf.LinearAxis advancedAxisMMS;

        #endregion private members

        #region controls

        /// <summary>
        /// Each control field stays null until it is assigned. In WPF, named elements are assigned
        /// while InitializeComponent runs, so code that runs earlier must not use them. A field is
        /// connected only if its name matches the element's x:Name exactly.
        /// </summary>
        internal Button open;
        internal Button close;
        /// <summary>
        /// This name contains a non-ASCII letter. C# accepts it, but the source and the XAML must
        /// be saved in an encoding that keeps it, and the x:Name has to match it character for
        /// character.
        /// </summary>
        internal Label Gerätezustandslabel;
        internal Button ortsangabeButton;
        internal Button getPrefsFromECUB;
        internal Button uploadPrefsB;
        internal Grid StartGrid;
        internal Button verbindungsButton;
        internal Label step2label;
        internal Label ecuVersionslabel;
        internal Button UpdateOpData_B;
        internal Label moreInfosLabel;
        internal Button trennungsButton;
        internal Grid AntriebsGrid;
        internal Button editActuarB;
        internal Grid ActuarEditGrid;
        internal TextBox drive_name;
        internal Label profile_name;
        internal StackPanel actuarVoltagePanel;
        internal CheckBox application_is24V_T;
        internal CheckBox basis_is12V_T;
        internal ComboBox antrieb_motorTorque_combo;
        internal ComboBox GearBoxComboBox;
        internal TextBox basis_numHallsMax_T;
        internal TextBox basis_strokeLengthMax_T;
        internal TextBox basis_driveLengthExtended_T;
        internal TextBox passive_friction_extended_textbox;
        internal TextBox passive_friction_compressed_textbox;
        internal TextBox rated_force_extended_textbox;
        internal TextBox rated_force_compressed_textbox;
        internal TextBox rated_speed_textbox;
        internal TabItem applicationTabitem;
        internal Grid ApplicationConfigGrid;
        internal CheckBox application_singleMotor_T;
        internal CheckBox basis_doubleMotor_T;
        internal Slider maxOpenPercentSlider;
        internal TextBox application_numHallsOpen_T;
        internal Label HallNumOpenMM;
        internal CheckBox end_switch_position_extending_checkbox;
        internal CheckBox end_switch_position_retracing_checkbox;
        internal StackPanel DelayStackPanel1;
        internal CheckBox application_opening_delay_checkbox;
        internal TextBox application_opening_delay_Textbox;
        internal CheckBox application_isPushHoldModus_T;
        internal CheckBox Application_EndswitchActive_T;
        internal Label SinglePushL;
        internal Label SinglePush2L;
        internal CheckBox application_NopressingButton_T;
        internal Label PuchHoldFL;
        internal Label PuchHoldFL2;
        internal CheckBox application_pressingButton_T;
        internal Label PushToStartFunctionL;
        internal Label PushToStartFunction2L;
        internal CheckBox application_isTipToStartVersion_T;
        internal Label Application_PushToStartSen_L;
        internal Slider ApplicationPushSensivity_sl;
        internal Label Application_PushToStartSen_L2;
        internal TextBox ApplicationPushRPM_T;
        internal Label ApplicationPushToStartRPM_L;
        internal Label leasTipSensitiveL;
        internal Label mostTipSensitiveL;
        internal StackPanel rangeStackPanel;
        internal TextBox ApplicationPushStart_T;
        internal TextBox ApplicationPushEnd_T;
        internal CheckBox application_OstacleMeasurement_T;
        internal CheckBox application_signalatMovement_T;
        internal CheckBox application_activePlayProtection_T;
        internal CheckBox basis_activeHeatProtection_T;
        internal TextBox basis_activeTimeHeatProtection_T;
        internal CheckBox application_isInitDriveActive_T;
        internal TabItem HeaderMotionControl;
        internal DockPanel schreibeEinstellungenGrid;
        internal Button ladeJSon;
        internal Button speicherInJSon;
        internal Label ToExpertChanges;
        internal TabControl MotionLevel_tab;
        internal TabItem HeaderEasy;
        internal OxyPlot.Wpf.Plot easyPlot;
        internal Grid EasySlidergrid;
        internal Slider easySpeedOpening_sl;
        internal TextBox easySpeedOpening_T;
        internal Label easySpeedopenMMS;
        internal Slider easySpeedClosing_sl;
        internal TextBox easySpeedClosing_T;
        internal Label easySpeedcloseMMS;
        internal Slider easySoftStartOpening_sl;
        internal TextBox easySoftStartOpening_T;
        internal Slider easySoftStartClosing_sl;
        internal TextBox easySoftStartClosing_T;
        internal Slider easySoftStopOpening_sl;
        internal TextBox easySoftStopOpening_T;
        internal Slider easySoftStopClosing_sl;
        internal TextBox easySoftStopClosing_T;
        internal Slider easyMaxCurrentOpening_sl;
        internal TextBox easyMaxCurrentOpening_T;
        internal Slider easyMaxCurrentClosing_sl;
        internal TextBox easyMaxCurrentClosing_T;
        internal Slider easyCollisionDetectOpening_sl;
        internal TextBox easyCollisionDetectOpening_T;
        internal Slider easyCollisionDetectClosing_sl;
        internal TextBox easyCollisionDetectClosing_T;
        internal TabItem HeaderAdvanced;
        internal Grid advancedGrid;
        internal ListView AdvListView;
        /// <summary>
        /// The section buttons are numbered 1 to 5, while the indexed field rows elsewhere in this
        /// window start at 0.
        /// </summary>
        internal Button AdvSecMinus_B;
        internal Button AdvSecPlus_B;
        internal Button AdvSec1_B;
        internal Button AdvSec2_B;
        internal Button AdvSec3_B;
        internal Button AdvSec4_B;
        internal Button AdvSec5_B;
        internal OxyPlot.Wpf.Plot advancedPlot;
        internal Grid advancedSectionGrid;
        internal Label AdvSecName;
        internal Label advSectionStrokeLabel;
        internal TextBox advStroke_textbox;
        internal Label SecStrokeMMLabel;
        internal Slider Adv_SpeedOpen_sl;
        internal TextBox advSpeedOpen_textbox;
        internal Label speedOpenSecMM;
        internal Slider Adv_SpeedClose_sl;
        internal TextBox advSpeedClose_textbox;
        internal Label speedCloseSecMM;
        internal Slider Adv_SoftstartOpen_sl;
        internal TextBox advSoftstartOpen_textbox;
        internal Slider Adv_SoftstartClose_sl;
        internal TextBox advSoftstartClose_textbox;
        internal Slider Adv_MaxCurrentOpen_sl;
        internal TextBox advMaxCurrentOpen_textbox;
        internal Slider Adv_MaxCurrentClose_sl;
        internal TextBox advMaxCurrentClose_textbox;
        internal Slider Adv_CollisionOpen_sl;
        internal TextBox advCollisionOpen_textbox;
        internal Slider Adv_CollisionClose_sl;
        internal TextBox advCollisionClose_textbox;
        internal Slider Adv_ReversingOpen_sl;
        internal TextBox advReversingOpen_textbox;
        internal Slider Adv_ReversingClose_sl;
        internal TextBox advReversingClose_textbox;
        internal TabItem HeaderExpert;
        internal TreeView schreibeTree;
        internal TextBox basis_rangeOpen_T;
        internal TextBox basis_minDutyOpening_T;
        internal TextBox basis_minDutyClosing_T;
        internal TextBox basis_timeTillSleep_T;
        internal TextBox basis_maxdistancehallsignals_T;
        internal CheckBox basis_changeDirectionHall_T;
        internal CheckBox basis_changeDirectionMotor_T;
        internal TextBox basis_negLimitHallsignals_T;
        internal TextBox basis_closeToOpen_T;
        internal TextBox basis_closeToClosed_T;
        internal CheckBox basis_areBrakesActive_T;
        internal CheckBox basis_atopeningAfterpressure_T;
        internal TextBox pid_maxDelta_T;
        internal TextBox pid_maxSumErrors_T;
        internal TextBox pid_pPartOpening_T;
        internal TextBox pid_iPartOpening_T;
        internal TextBox pid_dPartOpening_T;
        internal TextBox pid_pPartClosing_T;
        internal TextBox pid_iPartClosing_T;
        internal TextBox pid_dPartClosing_T;
        internal TextBox maxTime_maxTimeOpening_T;
        internal TextBox maxTime_maxTimeClosing_T;
        internal TextBox maxTime_maxTimeSpeedUpOpening_T;
        internal TextBox maxTime_maxTimePIDOpening_T;
        internal TextBox maxTime_maxTimeSpeedDownOpening_T;
        internal TextBox maxTime_maxTimePressure_T;
        internal TextBox maxTime_maxTimePressureNoSig_T;
        internal TextBox maxTime_maxTimeSpeedUpClosing_T;
        internal TextBox maxTime_maxTimePIDClosing_T;
        internal TextBox maxTime_maxTimeSpeedDownClosing_T;
        /// <summary>
        /// Angle rows run from 0 to 9, ten rows of five fields each, 50 fields in all. The fields
        /// of one row share its index, so angle9 is the last row.
        /// </summary>
        internal TextBox angle0_anglePercent_T;
        internal TextBox angle0_startPWMOpening_T;
        internal TextBox angle0_startPWMClosing_T;
        internal TextBox angle0_sollSpeedOpening_T;
        internal TextBox angle0_sollSpeedClosing_T;
        internal TextBox angle1_anglePercent_T;
        internal TextBox angle1_startPWMOpening_T;
        internal TextBox angle1_startPWMClosing_T;
        internal TextBox angle1_sollSpeedOpening_T;
        internal TextBox angle1_sollSpeedClosing_T;
        internal TextBox angle2_anglePercent_T;
        internal TextBox angle2_startPWMOpening_T;
        internal TextBox angle2_startPWMClosing_T;
        internal TextBox angle2_sollSpeedOpening_T;
        internal TextBox angle2_sollSpeedClosing_T;
        internal TextBox angle3_anglePercent_T;
        internal TextBox angle3_startPWMOpening_T;
        internal TextBox angle3_startPWMClosing_T;
        internal TextBox angle3_sollSpeedOpening_T;
        internal TextBox angle3_sollSpeedClosing_T;
        internal TextBox angle4_anglePercent_T;
        internal TextBox angle4_startPWMOpening_T;
        internal TextBox angle4_startPWMClosing_T;
        internal TextBox angle4_sollSpeedOpening_T;
        internal TextBox angle4_sollSpeedClosing_T;
        internal TextBox angle5_anglePercent_T;
        internal TextBox angle5_startPWMOpening_T;
        internal TextBox angle5_startPWMClosing_T;
        internal TextBox angle5_sollSpeedOpening_T;
        internal TextBox angle5_sollSpeedClosing_T;
        internal TextBox angle6_anglePercent_T;
        internal TextBox angle6_startPWMOpening_T;
        internal TextBox angle6_startPWMClosing_T;
        internal TextBox angle6_sollSpeedOpening_T;
        internal TextBox angle6_sollSpeedClosing_T;
        internal TextBox angle7_anglePercent_T;
        internal TextBox angle7_startPWMOpening_T;
        internal TextBox angle7_startPWMClosing_T;
        internal TextBox angle7_sollSpeedOpening_T;
        internal TextBox angle7_sollSpeedClosing_T;
        internal TextBox angle8_anglePercent_T;
        internal TextBox angle8_startPWMOpening_T;
        internal TextBox angle8_startPWMClosing_T;
        internal TextBox angle8_sollSpeedOpening_T;
        internal TextBox angle8_sollSpeedClosing_T;
        internal TextBox angle9_anglePercent_T;
        internal TextBox angle9_startPWMOpening_T;
        internal TextBox angle9_startPWMClosing_T;
        internal TextBox angle9_sollSpeedOpening_T;
        internal TextBox angle9_sollSpeedClosing_T;
        /// <summary>
        /// Impediment rows run from 0 to 4. Each row has one angle box, one signal checkbox and
        /// twelve speed boxes, six per direction, so 14 fields per row and 70 in all.
        /// </summary>
        internal TextBox impediment0_angle_T;
        internal CheckBox impediment0_signal_T;
        internal TextBox impediment0_shouldSpeedOpening_T;
        internal TextBox impediment0_shouldSpeedClosing_T;
        internal TextBox impediment0_diffSpeedOpening_T;
        internal TextBox impediment0_diffSpeedClosing_T;
        internal TextBox impediment0_diffSpeedStartOpening_T;
        internal TextBox impediment0_diffSpeedStartClosing_T;
        internal TextBox impediment0_minSpeedOpening_T;
        internal TextBox impediment0_minSpeedClosing_T;
        internal TextBox impediment0_minSpeedStartOpening_T;
        internal TextBox impediment0_minSpeedStartClosing_T;
        internal TextBox impediment0_maxSpeedOpening_T;
        internal TextBox impediment0_maxSpeedClosing_T;
        internal TextBox impediment1_angle_T;
        internal CheckBox impediment1_signal_T;
        internal TextBox impediment1_shouldSpeedOpening_T;
        internal TextBox impediment1_shouldSpeedClosing_T;
        internal TextBox impediment1_diffSpeedOpening_T;
        internal TextBox impediment1_diffSpeedClosing_T;
        internal TextBox impediment1_diffSpeedStartOpening_T;
        internal TextBox impediment1_diffSpeedStartClosing_T;
        internal TextBox impediment1_minSpeedOpening_T;
        internal TextBox impediment1_minSpeedClosing_T;
        internal TextBox impediment1_minSpeedStartOpening_T;
        internal TextBox impediment1_minSpeedStartClosing_T;
        internal TextBox impediment1_maxSpeedOpening_T;
        internal TextBox impediment1_maxSpeedClosing_T;
        internal TextBox impediment2_angle_T;
        internal CheckBox impediment2_signal_T;
        internal TextBox impediment2_shouldSpeedOpening_T;
        internal TextBox impediment2_shouldSpeedClosing_T;
        internal TextBox impediment2_diffSpeedOpening_T;
        internal TextBox impediment2_diffSpeedClosing_T;
        internal TextBox impediment2_diffSpeedStartOpening_T;
        internal TextBox impediment2_diffSpeedStartClosing_T;
        internal TextBox impediment2_minSpeedOpening_T;
        internal TextBox impediment2_minSpeedClosing_T;
        internal TextBox impediment2_minSpeedStartOpening_T;
        internal TextBox impediment2_minSpeedStartClosing_T;
        internal TextBox impediment2_maxSpeedOpening_T;
        internal TextBox impediment2_maxSpeedClosing_T;
        internal TextBox impediment3_angle_T;
        internal CheckBox impediment3_signal_T;
        internal TextBox impediment3_shouldSpeedOpening_T;
        internal TextBox impediment3_shouldSpeedClosing_T;
        internal TextBox impediment3_diffSpeedOpening_T;
        internal TextBox impediment3_diffSpeedClosing_T;
        internal TextBox impediment3_diffSpeedStartOpening_T;
        internal TextBox impediment3_diffSpeedStartClosing_T;
        internal TextBox impediment3_minSpeedOpening_T;
        internal TextBox impediment3_minSpeedClosing_T;
        internal TextBox impediment3_minSpeedStartOpening_T;
        internal TextBox impediment3_minSpeedStartClosing_T;
        internal TextBox impediment3_maxSpeedOpening_T;
        internal TextBox impediment3_maxSpeedClosing_T;
        internal TextBox impediment4_angle_T;
        internal CheckBox impediment4_signal_T;
        internal TextBox impediment4_shouldSpeedOpening_T;
        internal TextBox impediment4_shouldSpeedClosing_T;
        internal TextBox impediment4_diffSpeedOpening_T;
        internal TextBox impediment4_diffSpeedClosing_T;
        internal TextBox impediment4_diffSpeedStartOpening_T;
        internal TextBox impediment4_diffSpeedStartClosing_T;
        internal TextBox impediment4_minSpeedOpening_T;
        internal TextBox impediment4_minSpeedClosing_T;
        internal TextBox impediment4_minSpeedStartOpening_T;
        internal TextBox impediment4_minSpeedStartClosing_T;
        internal TextBox impediment4_maxSpeedOpening_T;
        internal TextBox impediment4_maxSpeedClosing_T;
        /// <summary>
        /// Reverse rows for opening run from 0 to 4.
        /// </summary>
        internal TextBox reverse0_anglePercentOpening_T;
        internal CheckBox reverse0_isReverseOpening_T;
        internal TextBox reverse0_hallNumberOpening_T;
        internal TextBox reverse0_pwmOpening_T;
        internal TextBox reverse0_timeOpening_T;
        internal TextBox reverse1_anglePercentOpening_T;
        internal CheckBox reverse1_isReverseOpening_T;
        internal TextBox reverse1_hallNumberOpening_T;
        internal TextBox reverse1_pwmOpening_T;
        internal TextBox reverse1_timeOpening_T;
        internal TextBox reverse2_anglePercentOpening_T;
        internal CheckBox reverse2_isReverseOpening_T;
        internal TextBox reverse2_hallNumberOpening_T;
        internal TextBox reverse2_pwmOpening_T;
        internal TextBox reverse2_timeOpening_T;
        internal TextBox reverse3_anglePercentOpening_T;
        internal CheckBox reverse3_isReverseOpening_T;
        internal TextBox reverse3_hallNumberOpening_T;
        internal TextBox reverse3_pwmOpening_T;
        internal TextBox reverse3_timeOpening_T;
        internal TextBox reverse4_anglePercentOpening_T;
        internal CheckBox reverse4_isReverseOpening_T;
        internal TextBox reverse4_hallNumberOpening_T;
        internal TextBox reverse4_pwmOpening_T;
        internal TextBox reverse4_timeOpening_T;
        /// <summary>
        /// Closing rows reuse indices 0 to 4. Only the Opening or Closing suffix tells reverse0 of
        /// one direction from reverse0 of the other.
        /// </summary>
        internal TextBox reverse0_anglePercentClosing_T;
        internal CheckBox reverse0_isReverseClosing_T;
        internal TextBox reverse0_hallNumberClosing_T;
        internal TextBox reverse0_pwmClosing_T;
        internal TextBox reverse0_timeClosing_T;
        internal TextBox reverse1_anglePercentClosing_T;
        internal CheckBox reverse1_isReverseClosing_T;
        internal TextBox reverse1_hallNumberClosing_T;
        internal TextBox reverse1_pwmClosing_T;
        internal TextBox reverse1_timeClosing_T;
        internal TextBox reverse2_anglePercentClosing_T;
        internal CheckBox reverse2_isReverseClosing_T;
        internal TextBox reverse2_hallNumberClosing_T;
        internal TextBox reverse2_pwmClosing_T;
        internal TextBox reverse2_timeClosing_T;
        internal TextBox reverse3_anglePercentClosing_T;
        internal CheckBox reverse3_isReverseClosing_T;
        internal TextBox reverse3_hallNumberClosing_T;
        internal TextBox reverse3_pwmClosing_T;
        internal TextBox reverse3_timeClosing_T;
        internal TextBox reverse4_anglePercentClosing_T;
        internal CheckBox reverse4_isReverseClosing_T;
        internal TextBox reverse4_hallNumberClosing_T;
        internal TextBox reverse4_pwmClosing_T;
        internal TextBox reverse4_timeClosing_T;
        internal TextBox acceleration_speedUpAccelerationOpening_T;
        internal TextBox acceleration_speedDownAccelerationOpening_T;
        internal TextBox acceleration_speedUpAccelerationClosing_T;
        internal TextBox acceleration_speedDownAccelerationClosing_T;
        internal TextBox closepid_pidLimitOpening_T;
        internal TextBox closepid_pidLimitClosing_T;
        internal TextBox manual_speedLimitHardBrakeOpening_T;
        internal TextBox manual_speedLimitSoftBrakeOpening_T;
        internal TextBox manual_speedLimitStopOpening_T;
        internal TextBox manual_speedLimitHardBrakeClosing_T;
        internal TextBox manual_speedLimitSoftBrakeClosing_T;
        internal TextBox manual_speedLimitStopClosing_T;
        /// <summary>
        /// Each max-current row pairs a stroke percentage with a current, five rows per direction
        /// with indices 0 to 4.
        /// </summary>
        internal TextBox maxCurrentOpening0_strokePercent_T;
        internal TextBox maxCurrentOpening0_maximalCurrent_T;
        internal TextBox maxCurrentOpening1_strokePercent_T;
        internal TextBox maxCurrentOpening1_maximalCurrent_T;
        internal TextBox maxCurrentOpening2_strokePercent_T;
        internal TextBox maxCurrentOpening2_maximalCurrent_T;
        internal TextBox maxCurrentOpening3_strokePercent_T;
        internal TextBox maxCurrentOpening3_maximalCurrent_T;
        internal TextBox maxCurrentOpening4_strokePercent_T;
        internal TextBox maxCurrentOpening4_maximalCurrent_T;
        internal TextBox maxCurrentClosing0_strokePercent_T;
        internal TextBox maxCurrentClosing0_maximalCurrent_T;
        internal TextBox maxCurrentClosing1_strokePercent_T;
        internal TextBox maxCurrentClosing1_maximalCurrent_T;
        internal TextBox maxCurrentClosing2_strokePercent_T;
        internal TextBox maxCurrentClosing2_maximalCurrent_T;
        internal TextBox maxCurrentClosing3_strokePercent_T;
        internal TextBox maxCurrentClosing3_maximalCurrent_T;
        internal TextBox maxCurrentClosing4_strokePercent_T;
        internal TextBox maxCurrentClosing4_maximalCurrent_T;
        internal TextBox drive_init_targetSpeed_T;
        internal TextBox drive_init_startPWM_T;
        internal TextBox drive_init_maximalMS_T;
        internal TextBox drive_init_maximalCurrent_T;
        internal TextBox drive_init_minSpeed_T;
        internal TabItem MonitorHeader;
        internal Grid DiagrammGrid;
        internal OxyPlot.Wpf.Plot plot;
        internal OxyPlot.Wpf.LinearAxis plotAxisLeft;
        internal CheckBox StrokeCheck;
        internal CheckBox SpeedCheck;
        internal CheckBox StromCheck;
        internal CheckBox PWMCheck;
        internal CheckBox StrokeCheckMM;
        internal CheckBox SpeedCheckMM;
        /// <summary>
        /// The same non-ASCII spelling rule applies here as for Gerätezustandslabel.
        /// </summary>
        internal Button löscheDatenButton;
        internal Button AufnahmePausierenButton;
        internal Button datenExportierenButton;
        internal Grid FehlerGrid;
        internal Button Fehleraktualisieren;
        internal Button FehlerLoeschen;
        internal Label fehlergeladenLabel;
        /// <summary>
        /// The fault labels are numbered 1 to 15, not from 0. Pairing them with a 0-based index
        /// needs an offset of one: index 0 goes to Fehler1Label and index 14 to Fehler15Label.
        /// </summary>
        internal Label Fehler1Label;
        internal Label Fehler2Label;
        internal Label Fehler3Label;
        internal Label Fehler4Label;
        internal Label Fehler5Label;
        internal Label Fehler6Label;
        internal Label Fehler7Label;
        internal Label Fehler8Label;
        internal Label Fehler9Label;
        internal Label Fehler10Label;
        internal Label Fehler11Label;
        internal Label Fehler12Label;
        internal Label Fehler13Label;
        internal Label Fehler14Label;
        internal Label Fehler15Label;

        #endregion controls
    }
}
