/*
 * Holds the laser application's shared state as one bindable object: a large set of properties,
 * each backed by a private field, almost all routed through SetProperty. SetProperty stores a new
 * value only when it differs and then raises PropertyChanged with the property's own name. Most
 * items come in families, such as a reading, a Set value and a W value, alongside public bool
 * request flags and verify-code arrays that are plain fields and raise no notification. SaveParam
 * and OpenParam persist and restore two password strings in ./config.xml, and OpenParam also fixes
 * six others. The AmpFreq setter adds a timestamped note to the SettingMsg list reached through
 * MainWindow.ls whenever its value changes.
 */
using selvovel.Resources;
using log4net;
using log4net.Repository.Hierarchy;
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;
using System.Xml.Linq;

namespace selvovel
{
    /// <summary>
    /// Every notifying property has the same shape: the getter returns its field and the setter
    /// passes that field by ref to SetProperty, so the event name comes from the property itself
    /// through CallerMemberName. The eight StrPwd properties are the exception; they assign their
    /// fields directly and raise nothing.
    /// </summary>
    public class LaserController : INotifyPropertyChanged
    {
        #region Backing fields
        /// <summary>
        /// Backing fields start at CLR defaults unless initialised further down: 0 for numbers,
        /// false for bools, and null for strings and arrays. A string property such as ErrorMsg or
        /// GrSetV therefore returns null until it is first assigned.
        /// </summary>
        private Single _fIld1;
        private Single _fIld2;
        /// <summary>
        /// Many items keep separate fields for a value, a Set value and a SetW value. Each has its
        /// own property and notification, and nothing in this class copies one into another, so
        /// writing Ild1SetW leaves Ild1Set and Ild1 untouched.
        /// </summary>
        private Single _fIld1Set;
        private Single _fIld1SetW;
        private Single _fIld2Set;
        private Single _fIld2SetW;
        private Single _fLd1Pwr;
        private Single _fLd2Pwr;
        private Single _fLdAllPwr;
        /// <summary>
        /// The Tld fields use an m_ prefix instead of a leading underscore; the prefix has no
        /// effect on behaviour, and their properties route through SetProperty like the rest.
        /// </summary>
        private Single m_fTld1;
        private Single m_fTld1Set;
        private Single m_fTld1SetW;
        private Single m_fTld2;
        private Single m_fTld2Set;
        private Single m_fTld2SetW;
        private Single m_fTld3;
        private Single m_fTld3Set;
        private Single m_fTld3SetW;
        /// <summary>
        /// UInt16 fields hold 0 to 65535. Code that fills them from a wider integer needs an
        /// explicit cast, which by default wraps rather than fails: (UInt16)70000 gives 4464,
        /// because 70000 - 65536 = 4464.
        /// </summary>
        private UInt16 _uGateMode;
        private UInt16 _uGateModeW;
        private Single _fMotorRead;
        private Single _fMotorRead_col;
        private UInt16 _uColumnsMax;
        private UInt16 _uDotsMax;
        private UInt16 _uPul;
        private UInt16 _uGatePin;
        /// <summary>
        /// _sGatePin and _uGatePin back two separate properties, GatePinS and GatePin; assigning
        /// one does not update the other.
        /// </summary>
        private string _sGatePin;
        private UInt16 _uMotorStaIndx;
        private bool _bMotorStaValid;
        private UInt16 _uMotorSta;
        private UInt16 _uMotorStaW;
        private UInt16 _uMotorTime;
        private UInt16 _uMotorTimeW;
        private UInt16 _uColumnsMaxW;
        private UInt16 _uDotsMaxW;
        private UInt16 _uPulCol;
        private Single _fServiceTime;
        private Single _fSeedServiceTime;
        private UInt16 _uPwrW;
        private bool _bDeviceModeW;
        private UInt16 _uSysSte;
        private UInt16 _uPpkMode;
        private UInt16 _uPpkModeW;
        /// <summary>
        /// The three PpkLaserFreq fields are UInt32, unlike the UInt16 used for most counts here,
        /// so they hold values up to 4294967295. Assigning one to a UInt16 property needs an
        /// explicit cast that keeps only the low 16 bits.
        /// </summary>
        private UInt32 _uPpkLaserFreq;
        private UInt32 _uPpkLaserFreqS;
        private UInt32 _uPpkLaserFreqW;
        private UInt16 _uPpkPickingRatioN;
        private UInt16 _uPpkPickingRatioNW;
        private UInt16 _uPpkPickingRatioM;
        private UInt16 _uPpkPickingRatioMW;
        private UInt16 _uPulseWidthPOD;
        private UInt16 _uPulseWidthPODW;
        private UInt16 _uExtModePOD;
        private UInt16 _uExtModePODW;
        private UInt16 _uPpkPulseWidth;
        private UInt16 _uPpkPulseWidthW;
        private UInt16 _uPpkPulseDelay;
        private UInt16 _uPpkPulseDelayW;
        private Single _fPpkRfLevel;
        private Single _fPpkRfLevelW;
        private Single _fPpkTemp;
        private UInt16 _uPpkPickingPRF;
        /// <summary>
        /// The seed alarm flags are independent bools. Because SetProperty ignores a write of the
        /// same value, a flag raises PropertyChanged only on a transition: false to true, or true
        /// to false.
        /// </summary>
        private bool _bSeedLd1IH;
        private bool _bSeedLd1IL;
        private bool _bSeedLd2IH;
        private bool _bSeedLd2IL;
        private bool _bSeedLd1TempL;
        private bool _bSeedLd1TempH;
        private bool _bSeedLd2TempH;
        private bool _bSeedLd2TempL;
        private bool _bSeedLd3TempL;
        private bool _bSeedLd3TempH;
        private bool _bSeedLd2PwrL;
        private bool _bSeedLd2PwrH;
        private bool _bSeedLd1PwrL;
        private bool _bSeedLd1PwrH;
        /// <summary>
        /// _nAlmCount is an int held apart from the alarm flags. Nothing in this class recomputes
        /// it when a flag changes, so it stays at whatever was last written through AlmCount.
        /// </summary>
        private int _nAlmCount;
        private bool _bMotorSta0;
        private bool _bMotorSta1;
        private bool _bMotorSta2;
        private bool _bMotorSta3;
        private bool _bMotorSta4;
        private bool _bMotorSta5;
        private bool _bMotorSta6;
        private bool _bMotorSta7;
        private bool _bMotorSta8;
        private bool _bMotorSta9;
        private bool _bMotorSta10;
        private bool _bMotorSta11;
        private bool _bMotorSta12;
        /// <summary>
        /// _bReadErr and _bWriteErr back ReadErr and WriteErr, two independent flags that each
        /// notify only on their own change.
        /// </summary>
        private bool _bReadErr;
        private bool _bWriteErr;
        private string _strErrMsg;
        /// <summary>
        /// ClearTimer1 to ClearTimer3 and test are public fields rather than properties, so
        /// PropertyChanged observers never hear when they change.
        /// </summary>
        public int ClearTimer1;
        public int ClearTimer2;
        public int ClearTimer3;
        public bool test;
        /// <summary>
        /// _ErrorMemory is an int exposed through ErrorMemory; the bool SetReadErrorMemory further
        /// down is a separate plain field and does not change with it.
        /// </summary>
        private int _ErrorMemory;
        private bool _btnIdi1SetW;
        private bool _btnIdi2SetW;
        private bool _btnIdi3SetW;
        private bool _btnIdi4SetW;
        private bool _btnIdi5SetW;
        private bool _btnTk1W;
        private bool _btnTk2W;
        /// <summary>
        /// This string and the Gr strings below accept any text. Nothing in this class checks them
        /// against a fixed set of values, and each starts null.
        /// </summary>
        private string _spparamv;
        private string _grsetv;
        private string _grld2v;
        private string _grprv;
        private string _grsdelayv;
        private string _gretypev;
        /// <summary>
        /// The Row fields are UInt16 values exposed through RowPrV, RowLD2V, RowSetV and RowSyncV,
        /// and they all start at 0.
        /// </summary>
        private UInt16 _rowprv;
        private UInt16 _rowld2v;
        private UInt16 _rowsetv;
        private UInt16 _rowsyncv;
        private string _param1alarm;
        private string _param2color;
        private string _param3color;
        private bool _LoginEN;
        private Single _fAlarmTime;
        /// <summary>
        /// The Modulus and Parameter fields come in groups suffixed 1064, 532 and 355, each pairing
        /// Single modulus values with UInt16 parameter values. Only the 532 group also has a Bias
        /// pair.
        /// </summary>
        private Single _Modulus1064;
        private Single _Modulus532;
        private Single _Modulus355;
        private UInt16 _uParameter1064;
        private UInt16 _uParameter532;
        private UInt16 _uParameter355;
        private Single _ModulusIndic1064;
        private Single _ModulusIndic532;
        private Single _ModulusIndic355;
        private Single _ModulusBias532;
        private UInt16 _uParameterIndic1064;
        private UInt16 _uParameterIndic532;
        private UInt16 _uParameterIndic355;
        private UInt16 _uParameterBias532;
        /// <summary>
        /// _OptSeedRunMode and _SeedRunMode are two separate UInt16 fields starting at 0, behind
        /// OptSeedRunMode and SeedRunMode.
        /// </summary>
        private UInt16 _OptSeedRunMode;
        private UInt16 _SeedRunMode;
        private string _sDeviceTypeForeGround;
        private UInt16 _SeedBurstAdj;
        private UInt16 _SeedFreeAdj;
        private UInt16 _SeedBurstAdjW;
        private UInt16 _SeedFreeAdjW;
        private Single _fStrSeedHVer;
        private Single _fStrSeedSVer;
        private Single _fStrSeedFVer;
        /// <summary>
        /// _StrbtnConnect is of type ComSta and holds that type's default value until StrbtnConnect
        /// is assigned.
        /// </summary>
        private ComSta _StrbtnConnect;
        private UInt16 _uRunModeLevel;
        private UInt16 _uI67Enable;
        private string _VEquipType;
        private UInt16 _seedtypew;
        private UInt16 _seedtype;
        private UInt16 _equiptype;
        private UInt16 _ppklocken;
        private UInt16 _ppklockenW;
        /// <summary>
        /// The amp alarm flags number 24: high and low temperature for LD1 to LD7 (14), high and
        /// low for Enml, Lh, Xl2er and Xl1er (8), and the two seed startup and shutdown flags.
        /// </summary>
        private bool _bSeedUnlockAlarm;
        private bool _bAmpLd1TempH;
        private bool _bAmpLd1TempL;
        private bool _bAmpLd2TempH;
        private bool _bAmpLd2TempL;
        private bool _bAmpLd3TempH;
        private bool _bAmpLd3TempL;
        private bool _bAmpLd4TempH;
        private bool _bAmpLd4TempL;
        private bool _bAmpLd5TempH;
        private bool _bAmpLd5TempL;
        private bool _bAmpLd6TempH;
        private bool _bAmpLd6TempL;
        private bool _bAmpLd7TempH;
        private bool _bAmpLd7TempL;
        private bool _bAmpEnmlTmpH;
        private bool _bAmpEnmlTmpL;
        private bool _bAmpLhTmpH;
        private bool _bAmpLhTmpL;
        private bool _bAmpXl2erTmpH;
        private bool _bAmpXl2erTmpL;
        private bool _bAmpXl1erTmpH;
        private bool _bAmpXl1erTmpL;
        private bool _bAmpSeedStartupAlm;
        private bool _bAmpSeedShutdownAlm;
        /// <summary>
        /// The amp Tld and Idi values run from 1 to 7, and each index has a reading plus Max, MaxW,
        /// Min and MinW fields; Idi also has Set and SetW. A limit written to MaxW is not reflected
        /// in Max by this class.
        /// </summary>
        private Single _fAmpTld1;
        private Single _fAmpTld2;
        private Single _fAmpTld3;
        private Single _fAmpTld4;
        private Single _fAmpTld5;
        private Single _fAmpTld6;
        private Single _fAmpTld7;
        private Single _fAmpTld1Max;
        private Single _fAmpTld2Max;
        private Single _fAmpTld3Max;
        private Single _fAmpTld4Max;
        private Single _fAmpTld5Max;
        private Single _fAmpTld6Max;
        private Single _fAmpTld7Max;
        private Single _fAmpTld1MaxW;
        private Single _fAmpTld2MaxW;
        private Single _fAmpTld3MaxW;
        private Single _fAmpTld4MaxW;
        private Single _fAmpTld5MaxW;
        private Single _fAmpTld6MaxW;
        private Single _fAmpTld7MaxW;
        private Single _fAmpTld1Min;
        private Single _fAmpTld2Min;
        private Single _fAmpTld3Min;
        private Single _fAmpTld4Min;
        private Single _fAmpTld5Min;
        private Single _fAmpTld6Min;
        private Single _fAmpTld7Min;
        private Single _fAmpTld1MinW;
        private Single _fAmpTld2MinW;
        private Single _fAmpTld3MinW;
        private Single _fAmpTld4MinW;
        private Single _fAmpTld5MinW;
        private Single _fAmpTld6MinW;
        private Single _fAmpTld7MinW;
        /// <summary>
        /// _sUtctime is a plain string; Utctime accepts any text and does not parse or validate it
        /// as a time.
        /// </summary>
        private string _sUtctime;
        private Single _flowrateV;
        private Single _fAmpIdi1;
        private Single _fAmpIdi2;
        private Single _fAmpIdi3;
        private Single _fAmpIdi4;
        private Single _fAmpIdi5;
        private Single _fAmpIdi6;
        private Single _fAmpIdi7;
        private Single _fAmpIdi1Set;
        private Single _fAmpIdi2Set;
        private Single _fAmpIdi3Set;
        private Single _fAmpIdi4Set;
        private Single _fAmpIdi5Set;
        private Single _fAmpIdi6Set;
        private Single _fAmpIdi7Set;
        private Single _fAmpIdi1SetW;
        private Single _fAmpIdi2SetW;
        private Single _fAmpIdi3SetW;
        private Single _fAmpIdi4SetW;
        private Single _fAmpIdi5SetW;
        private Single _fAmpIdi6SetW;
        private Single _fAmpIdi7SetW;
        private Single _fAmpIdi1Max;
        private Single _fAmpIdi2Max;
        private Single _fAmpIdi3Max;
        private Single _fAmpIdi4Max;
        private Single _fAmpIdi5Max;
        private Single _fAmpIdi6Max;
        private Single _fAmpIdi7Max;
        private Single _fAmpIdi1MaxW;
        private Single _fAmpIdi2MaxW;
        private Single _fAmpIdi3MaxW;
        private Single _fAmpIdi4MaxW;
        private Single _fAmpIdi5MaxW;
        private Single _fAmpIdi6MaxW;
        private Single _fAmpIdi7MaxW;
        private Single _fAmpIdi1Min;
        private Single _fAmpIdi2Min;
        private Single _fAmpIdi3Min;
        private Single _fAmpIdi4Min;
        private Single _fAmpIdi5Min;
        private Single _fAmpIdi6Min;
        private Single _fAmpIdi7Min;
        private Single _fAmpIdi1MinW;
        private Single _fAmpIdi2MinW;
        private Single _fAmpIdi3MinW;
        private Single _fAmpIdi4MinW;
        private Single _fAmpIdi5MinW;
        private Single _fAmpIdi6MinW;
        private Single _fAmpIdi7MinW;
        /// <summary>
        /// The Tk, Tev and Tla fields follow the same reading, limit and W pattern as the LD
        /// arrays, and only Tk1 and Tk2 also have Set and SetW values.
        /// </summary>
        private Single _fAmpTk1;
        private Single _fAmpTk2;
        private Single _fAmpTev;
        private Single _fAmpTla;
        private bool _bAmpQs;
        private Single _fAmpTk1Set;
        private Single _fAmpTk2Set;
        private Single _fAmpTk1SetW;
        private Single _fAmpTk2SetW;
        private Single _fAmpTevMax;
        private Single _fAmpTevMaxW;
        private Single _fAmpTk1Min;
        private Single _fAmpTk1MinW;
        private Single _fAmpTk1Max;
        private Single _fAmpTk1MaxW;
        private Single _fAmpTk2Min;
        private Single _fAmpTk2MinW;
        private Single _fAmpTk2Max;
        private Single _fAmpTk2MaxW;
        private Single _fAmpTlaMin;
        private Single _fAmpTlaMinW;
        private Single _fAmpTlaMax;
        private Single _fAmpTlaMaxW;
        /// <summary>
        /// The amp motor and power fields are stored apart from each other: _uAmpMotorSta is
        /// separate from _uAmpMotorStaW, and _bAmpPwr from _bAmpPwrW.
        /// </summary>
        private UInt16 _uAmpMotorSta;
        private UInt16 _uAmpMotorStaW;
        private bool _bAmpPwr;
        private bool _bAmpPwrW;
        private bool _bPowerS;
        private UInt16 _uPowerBT;
        private bool _bAmpDeviceMode;
        private bool _bAmpDeviceModeW;
        private Single _fAmpMotorRead;
        /// <summary>
        /// The amp CPLD mode has three numeric fields, S, plain and W, each with its own property.
        /// _sAmpCpldModeStr is a separate string and is not derived from the numeric mode here.
        /// </summary>
        private UInt16 _uAmpCpldModeS;
        private UInt16 _uAmpCpldMode;
        private UInt16 _uAmpCpldModeW;
        private UInt16 _uAmpPwrMode;
        private UInt16 _uAmpPwrModeW;
        private UInt16 _uAmpGateModeW;
        private UInt16 _uAmpGateMode;
        private Single _fAmpRfLevel;
        private Single _fAmpRfLevelW;
        private Single _fAmpFreq;
        private Single _fAmpFreqW;
        private string _sAmpCpldModeStr;
        private Single _fAmpPowerCardinal;
        private Single _fAmpPowerCardinalW;
        /// <summary>
        /// _Power, _PowerSet and _PowerSetW are three independently stored Singles behind Power,
        /// PowerSet and PowerSetW.
        /// </summary>
        private Single _Power;
        private Single _PowerSet;
        private Single _PowerSetW;
        private Single _Humidity;
        private string _RtcTime;
        private string _upgtypeR;
        private string _path;
        private string _filename;
        /// <summary>
        /// _FileNameToByte is an array, and object.Equals on arrays compares references, not
        /// contents. Assigning a new array with identical bytes still raises PropertyChanged, while
        /// changing bytes inside the current array raises nothing.
        /// </summary>
        private byte[] _FileNameToByte;
        /// <summary>
        /// _BurnStep is an int, so BurnStep notifies when a different step number is assigned, for
        /// example 2 then 3, but not when 3 is repeated.
        /// </summary>
        private int _BurnStep;
        private string _ReadSFVer;
        private string _BurnEnable;
        private string _BurnState;
        #endregion Backing fields

        /// <summary>
        /// Do OnPropertyChanged() neatly
        /// </summary>
        /// <returns>true/false, i.e. changed or unchanged</returns>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] String propertyName = null)
        {
            // object.Equals is used here because == is not available for an unconstrained T. It
            // returns true when both sides are null, and otherwise calls the value's Equals, so
            // value types compare by value after boxing and reference types use their own Equals.
            // For Single, NaN equals NaN and 0.0f equals -0.0f, so neither write raises a
            // notification.
            if (object.Equals(storage, value))
            {
                // Returning false here skips both the store and the event, so a caller such as the
                // AmpFreq setter can use the result to act only on real changes.
                return false;
            }

            // The field is written before the event fires, so a handler that reads the property
            // back sees the new value.
            storage = value;
            // The null-conditional invoke skips the call when no handler is attached. Handlers run
            // synchronously on the thread that called the setter. An exception from a handler
            // propagates out of the setter after the field has already changed, and it stops any
            // later handlers.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            // True tells the caller that the field changed and the event was raised.
            return true;
        }
        // one of Interface requirements.
        // should not be used in main.cs
        // use "SetProperty()" to change.
        // source: https://stackoverflow.com/questions/15820653/my-class-does-not-implement-inotifypropertychangedwhile-it-does/15820670
        public event PropertyChangedEventHandler PropertyChanged;

        #region Public Properties
        /// <summary>
        /// AlmMsgLst, SettingMsg and BurnningMsg each start as an empty collection. Their setters
        /// replace the whole collection and notify; adding or removing items leaves the property
        /// value unchanged and raises no PropertyChanged from this class.
        /// </summary>
        public AsyncObservableCollection<AlarmMessage> AlmMsgLst         // Alarm messsage list
        {
            get => _almMsgLst;
            set => SetProperty(ref _almMsgLst, value);
        }
        
        public AsyncObservableCollection<AlarmMessage> SettingMsg        // Alarm messsage list
        {
            get => _settingmsg;
            set => SetProperty(ref _settingmsg, value);
        }
        public AsyncObservableCollection<AlarmMessage> BurnningMsg        // Alarm messsage list
        {
            get => _burnningmsg;
            set => SetProperty(ref _burnningmsg, value);
        }
         /// <summary>
         /// These three backing fields are public, so code can reassign them directly and bypass
         /// the setters; a replacement made that way raises no PropertyChanged for AlmMsgLst,
         /// SettingMsg or BurnningMsg.
         /// </summary>
         public AsyncObservableCollection<AlarmMessage> _almMsgLst = new AsyncObservableCollection<AlarmMessage>();
        public AsyncObservableCollection<AlarmMessage> _settingmsg = new AsyncObservableCollection<AlarmMessage>();
        public AsyncObservableCollection<AlarmMessage> _burnningmsg = new AsyncObservableCollection<AlarmMessage>();
        
        /// <summary>
        /// UserLevel starts at UsrLvl.ulUser; assigning another UsrLvl raises PropertyChanged only
        /// if the new level differs.
        /// </summary>
        private UsrLvl _userLevel = UsrLvl.ulUser;
        #endregion Public Properties
        
        /// <summary>
        /// _nCommDelay starts at 250 and _uCommStatus at 0; they change only through CommDelay and
        /// CommStatus, which notify on change.
        /// </summary>
        private int _nCommDelay = 250;
        private ushort _uCommStatus = 0;

        /// <summary>
        /// CommBlink, CountDown, CountDownDay and CommOk are public fields, so they change without
        /// notification and have no range check.
        /// </summary>
        public int CommBlink = 0;
        
        public int CountDown = 0;
        public int CountDownDay = 0;
        public bool CommOk = false;
        // ========================================================================
        public DateTime _dtStartup = new DateTime();                         // start up time
        /// <summary>
        /// _nStartupStep starts at 0 and is exposed through StartupStep; nothing in this class
        /// advances it.
        /// </summary>
        private int _nStartupStep = 0;
        /// <summary>
        /// _uPoint starts at 1, not 0, so Point reads 1 before any assignment.
        /// </summary>
        private ushort _uPoint = 1;
        private bool _bDeviceMode = false;

        // For getting the description of device
        public bool NeedDeviceInfo = true;        // time to get device info
        /// <summary>
        /// NeedDeviceInfo and NeedSeedInfo both start true and are plain fields; they stay true
        /// until other code writes false.
        /// </summary>
        public bool NeedSeedInfo = true;          // time to get Seed info

        /// <summary>
        /// The device and seed description strings start with fixed text. They are replaced only
        /// through their properties, which then notify.
        /// </summary>
        private string _strFirmwareVersion = "19050001.1";                      // firmware version
        private string _strSoftwareVersion = "1.1.2019.0102";                   // sotware version
        private string _strProductType = "PICO-IR-30-A";                        // product type
        private string _strSerialNum = "19010001.1";                            // serial number // init for test

        private string _strSeedFirmwareVersion = "SEED2.01";                      // firmware version
        private string _strSeedSoftwareVersion = "SEED2.01";                      // sotware version
        private string _strSeedProductType = "PLS-D-0291-A";                   // product type
        private string _strSeedSerialNum = "2103-0291.2";                            // serial number // init for test

        /// <summary>
        /// _strSlaveVersion starts with the same text as the seed version strings, but it is a
        /// separate field behind SlaveVersion.
        /// </summary>
        private string _strSlaveVersion = "SEED2.01";                          //  version
        /// <summary>
        /// These fields hold visibility as text, such as Visible or Hidden, which match member
        /// names of System.Windows.Visibility. As strings they are not checked, so a misspelling
        /// compiles and is stored as given.
        /// </summary>
        private string _Timer1Ctrl = "Visible";
        private string _param1ErrVis = "Visible";
        private string _param1AlmVis = "Hidden";
        /// <summary>
        /// The eight Param fields start at fixed Single values: Idi 5.0, Ip 4.0, Iacc 0.2, Idec
        /// 0.5, Tidi 6.0, Tip 6.0, Tacc 1.0 and Tdec 1.0. A value such as 0.2f is stored as the
        /// nearest Single, not exactly 0.2.
        /// </summary>
        private Single _fParamIdi = 5.0f;                                       // setting chock current
        private Single _fParamIp = 4.0f;                                        // setting chock period
        private Single _fParamIacc = 0.2f;                                      // setting acc current
        private Single _fParamIdec = 0.5f;                                      // settign dec current
        private Single _fParamTidi = 6.0f;
        private Single _fParamTip = 6.0f;
        private Single _fParamTacc = 1.0f;
        private Single _fParamTdec = 1.0f;
        /// <summary>
        /// _strPwdEng and _strPwdSu start empty and are filled by OpenParam, either from the file
        /// or from its fallback.
        /// </summary>
        private string _strPwdEng = "";
        private string _strPwdSu = "";
        /// <summary>
        /// CtVerifyCode and the other verify-code buffers are four-element UInt16 arrays created
        /// zero-filled. Because they are public fields holding arrays, callers can change elements
        /// in place with no notification.
        /// </summary>
        public UInt16[] CtVerifyCode = new UInt16[4];                           // verify code before timeout
        public bool IsCodeUpdated = false;
        public bool SetVerifyCode = false;                                      // set verify code process flag
        // #4097
        public UInt16[] VerifyCodeClearTimer1 = new UInt16[4];                  // verify code of clear timer1
        /// <summary>
        /// Each verify-code buffer is paired with a VerifyCodeState field that starts at Initial.
        /// The array and the state are separate, and this class does not change one when the other
        /// changes.
        /// </summary>
        public VerifyCodeState VerifyCodeStateClearTimer1 = VerifyCodeState.Initial;
        // #4098
        public UInt16[] VerifyCodeClearTimer2 = new UInt16[4];                  // verify code of clear timer2
        public VerifyCodeState VerifyCodeStateClearTimer2 = VerifyCodeState.Initial;
        // #4099
        public UInt16[] VerifyCodeClearTimer3 = new UInt16[4];                  // verify code of clear timer3
        public VerifyCodeState VerifyCodeStateClearTimer3 = VerifyCodeState.Initial;
        /// <summary>
        /// _bTimer1Err to _bTimer3Err back Timer1Err to Timer3Err and are independent of the public
        /// ClearTimer fields above.
        /// </summary>
        private bool _bTimer1Err = false;
        private bool _bTimer2Err = false;
        private bool _bTimer3Err = false;
        /// <summary>
        /// _flowratelow and _flowratehigh are separate flags that nothing here derives from the
        /// FlowRateV reading, so both can be true at once if both are written.
        /// </summary>
        private bool _flowratelow = false;
        private bool _flowratehigh = false;
        private bool _interlocken = false;
        // #4106
        public UInt16[] VerifyCodeClearTK = new UInt16[4];                     // verify code of clear TK
        public VerifyCodeState VerifyCodeStateClearTK = VerifyCodeState.Initial;

        /// <summary>
        /// SetDio and the Set flags below are plain public bools starting false. Writing them
        /// raises no PropertyChanged, and this class neither reads nor resets them, so a flag stays
        /// set until some other code writes false.
        /// </summary>
        public bool SetDio = false;                                             // set Dio process flag

        public bool SetQs = false;                                              // Set Q switch
        public bool SetQsExt = false;                                           // Set Q switch Ext
        public bool SetSht = false;                                             // Set shutter
        public bool SetMode = false;                                            // Set Mode
        public bool SetRst = false;                                             // Set reset
        public bool SetFps = false;                                             // set frequency in single mode
        public bool SetFpl = false;                                             // set frequency in double mode
        public bool SetPrfW = false;                                            // Set PErcent

        public bool SetPwmW = false;                                            // Set power mode

        public bool SetIdiW = false;                                            // Set standby LD current value
        public bool SetTk1SetW = false;                                         // Set temperature of crystal
        public bool SetTk2SetW = false;                                         // Set temperature of crystal
        public bool SetIdiMaxW = false;                                         // Set maximum standby LD current value
        public bool SetIdiAutoW = false;                                        // Set auto standby LD current value
        public bool SetTevMaxW = false;                                         // Set temperature of evaporator
        public bool SetTlaSetW = false;                                         // Set temperature of laser diode
        public bool SetTlaMaxW = false;                                         // Set maximum temperature of laser diode
        public bool SetTdiW = false;                                            // Set parameter of temperature 
        public bool SetTldSetW = false;
        public bool SetTldMaxW = false;
        public bool SetGateMode = false;                                        // Set gate mode type

        /// <summary>
        /// SetModuSel follows the same plain-field rule as the other request flags.
        /// </summary>
        public bool SetModuSel = false;                                         // modulus selected

        /// <summary>
        /// The motor movement flags are plain bools, one per direction and step size; nothing in
        /// this class stops two of them, such as BMoveF and BMoveB, from being true together.
        /// </summary>
        public bool BMoveF = false;
        public bool BMoveB = false;
        public bool BMotorZero = false;
        public bool BMicroMoveF = false;
        public bool BMicroMoveB = false;
        public bool SetMotorTime = false;
        public bool SetMotorSta = false;

        /// <summary>
        /// The column movement flags mirror the row flags with a Col suffix and have the same
        /// plain-field behaviour.
        /// </summary>
        public bool BMoveColF = false;
        public bool BMoveColB = false;
        public bool BMicroMoveColF = false;
        public bool BMicroMoveColB = false;
        public bool SetColumnsMax = false;
        public bool SetDotsMax = false;
        public bool SetPwr = false;
        public bool SetDeviceModeW = false;

        /// <summary>
        /// Only Ild1, Ild2 and Tld1 have flags here; SetTld2SetW and SetTld3SetW are declared
        /// further down.
        /// </summary>
        public bool SetIld1SetW = false;
        public bool SetIld2SetW = false;
        public bool SetTld1SetW = false;

        /// <summary>
        /// SetReadErrorMemory is a plain bool, unlike ErrorMemory, which notifies.
        /// </summary>
        public bool SetReadErrorMemory = false;
        /// <summary>
        /// _uParam1Err starts at 1, so Param1Err reads 1 before any assignment.
        /// </summary>
        private UInt16 _uParam1Err = 1;
        // FrmMain Section Start
        string _strPowerRatioType = "1064";

        /// <summary>
        /// _SeedRunModeW starts at 1 while _SeedRunMode starts at 0, so SeedRunModeW and
        /// SeedRunMode disagree until one of them is assigned.
        /// </summary>
        UInt16 _SeedRunModeW = 1;
        /// <summary>
        /// _strSyncDelay and _strFreq hold default label text that StrSyncDelay and StrFreq can
        /// replace. _strFreq starts as a non-English label, while _strFreqEng further down holds an
        /// English one.
        /// </summary>
        private string _strSyncDelay = "Sync Delay";
        private string _strFreq = "频率因子";
        /// <summary>
        /// _sDeviceTypeRec starts as Debug and _sDeviceTypeVis as Visible; both are text and change
        /// only through their properties.
        /// </summary>
        private string _sDeviceTypeRec = "Debug";
        private string _sDeviceTypeVis = "Visible";
        /// <summary>
        /// _uDeviceType starts at 0. DeviceType is a UInt16 separate from EquipType and VEquipType,
        /// and none of the three updates the others.
        /// </summary>
        private UInt16 _uDeviceType = 0;

        public bool SetTld2SetW = false;
        public bool SetTld3SetW = false;
        // FrmMain Section Ended
        public bool ErrorAlmExit = false;

        #region PPK related
        /// <summary>
        /// The PPK flags include SavePpkPickingRatioN and SetPpkPickingRatioMS beside the plain Set
        /// flags; each is an independent bool with the same no-notification behaviour.
        /// </summary>
        public bool SetPpkMode = false;
        public bool SetPpkLaserFreq = false;

        public bool SetPpkPickingRatioN = false;
        public bool SavePpkPickingRatioN = false;
        public bool SetPpkPickingRatioM = false;
        public bool SetPpkPickingRatioMS = false;
        public bool SetPulseWidthPOD = false;

        public bool SetExtModePOD = false;

        public bool SetPpkPulseWidth = false;
        public bool SetPpkPulseDelay = false;
        public bool SetPpkRfLevel = false;
        public bool PpkSave = false;
        #endregion
        /// <summary>
        /// The seed type, run mode and adjustment flags are plain bools that start false.
        /// </summary>
        public bool SetSeedType = false;
        public bool SetSeedRunModeW = false;
        public bool SetBurstAdjW = false;
        public bool SetFreeAdjW = false;
        /// <summary>
        /// _EnSeedRunMode starts true and _ForeSeedRunMode as White. The two are stored separately,
        /// so setting EnSeedRunMode to false leaves ForeSeedRunMode as it was.
        /// </summary>
        private bool _EnSeedRunMode = true;
        private string _ForeSeedRunMode = "White";
        public bool SetPPKLockEnW = false;
        #region Private variables, Used only in project
        /// <summary>
        /// These password fields start as String.Empty, the same value as the empty literal used
        /// for _strPwdEng; OpenParam assigns them through the Pwd properties.
        /// </summary>
        private string _strPwdInternal = String.Empty;                  // for internal using only
        private string _strPwdAClinet = String.Empty;                   // Aul Client customized
        private string _strPwdUpg = String.Empty;                       // for upgrade
        private string _strPwdMove = String.Empty;                      // for move spot
        private string _strPwdZero = String.Empty;                      // for zero
        private string _strPwdSeedR = String.Empty;

        #endregion
        /// <summary>
        /// _strFreqEng starts with English label text and is exposed as strFreqEng, whose
        /// lower-case first letter differs from most property names here.
        /// </summary>
        private string _strFreqEng = "Frequency(KHz)";   //XD4451 global temp add




        //AMP branch start
        private UInt16 _uAmpSysSte = 0x03;                                      // amp Module system status
        /// <summary>
        /// _uStandardFrequency starts at 1 and _uAmpSysSte at 0x03; both are UInt16 and change only
        /// through StandardFrequency and AmpSysSte.
        /// </summary>
        private UInt16 _uStandardFrequency = 1;                                 // StandardFrequency switch

        /// <summary>
        /// Enable and colour pairs, such as _EnAmpRfLevel with _ForeAmpRfLevel, start as true and
        /// White and are stored independently; setting one never adjusts the other here.
        /// </summary>
        private bool _EnAmpRfLevel = true;
        private string _ForeAmpRfLevel = "White";

        /// <summary>
        /// SPMoveVis starts Hidden and btnLoginMoveVis starts Visible, and the two strings are
        /// independent.
        /// </summary>
        private string _SPMoveVis = "Hidden";
        private string _btnLoginMoveVis= "Visible";

        private bool _EnFreq = true;
        private string _ForeFreq = "White";

        private bool _EnLightOpen = true;
        private string _ForeLightOpen = "White";

        private bool _EnLightClose = true;
        private string _ForeLightClose = "White";

        /// <summary>
        /// These enable values are strings holding true, not bools. SetProperty compares strings
        /// ordinally, so True with a capital letter counts as a different value from true and
        /// raises a notification.
        /// </summary>
        private string _sLDCurrentEna = "true";
        private string _sLDTempEna = "true";
        private string _sPPKEna = "true";

        /// <summary>
        /// There is one flag for each index 1 to 7 for both the Tld Max limit and the Tld Min
        /// limit, and each is a plain public bool.
        /// </summary>
        public bool SetAmpTld1MaxW = false;                                     // Set maximum parameter 1
        public bool SetAmpTld2MaxW = false;                                     // Set maximum parameter 2
        public bool SetAmpTld3MaxW = false;                                     // Set maximum parameter 3
        public bool SetAmpTld4MaxW = false;                                     // Set maximum parameter 4
        public bool SetAmpTld5MaxW = false;                                     // Set maximum parameter 5
        public bool SetAmpTld6MaxW = false;                                     // Set maximum parameter 6
        public bool SetAmpTld7MaxW = false;                                     // Set maximum parameter 7

        public bool SetAmpTld1MinW = false;                                     // Set minimum parameter 1
        public bool SetAmpTld2MinW = false;                                     // Set minimum parameter 2
        public bool SetAmpTld3MinW = false;                                     // Set minimum parameter 3
        public bool SetAmpTld4MinW = false;                                     // Set minimum parameter 4
        public bool SetAmpTld5MinW = false;                                     // Set minimum parameter 5
        public bool SetAmpTld6MinW = false;                                     // Set minimum parameter 6
        public bool SetAmpTld7MinW = false;                                     // Set minimum parameter 7

        /// <summary>
        /// The Idi flags cover the plain value, Max and Min for indices 1 to 7, 21 flags in all,
        /// each independent of the others.
        /// </summary>
        public bool SetAmpIdi1W = false;                                        // Set standby parameter 1
        public bool SetAmpIdi2W = false;                                        // Set standby parameter 2
        public bool SetAmpIdi3W = false;                                        // Set standby parameter 3
        public bool SetAmpIdi4W = false;                                        // Set standby parameter 4
        public bool SetAmpIdi5W = false;                                        // Set standby parameter 5
        public bool SetAmpIdi6W = false;                                        // Set standby parameter 6
        public bool SetAmpIdi7W = false;                                        // Set standby parameter 7

        public bool SetAmpIdi1MaxW = false;                                     // Set maximum standby parameter 1
        public bool SetAmpIdi2MaxW = false;                                     // Set maximum standby parameter 2
        public bool SetAmpIdi3MaxW = false;                                     // Set maximum standby parameter 3
        public bool SetAmpIdi4MaxW = false;                                     // Set maximum standby parameter 4
        public bool SetAmpIdi5MaxW = false;                                     // Set maximum standby parameter 5
        public bool SetAmpIdi6MaxW = false;                                     // Set maximum standby parameter 6
        public bool SetAmpIdi7MaxW = false;                                     // Set maximum standby parameter 7

        public bool SetAmpIdi1MinW = false;                                     // Set minimum standby parameter 1
        public bool SetAmpIdi2MinW = false;                                     // Set minimum standby parameter 2
        public bool SetAmpIdi3MinW = false;                                     // Set minimum standby parameter 3
        public bool SetAmpIdi4MinW = false;                                     // Set minimum standby parameter 4
        public bool SetAmpIdi5MinW = false;                                     // Set minimum standby parameter 5
        public bool SetAmpIdi6MinW = false;                                     // Set minimum standby parameter 6
        public bool SetAmpIdi7MinW = false;                                     // Set minimum standby parameter 7

        /// <summary>
        /// The crystal and Q switch flags follow the same pattern, and nothing links SetAmpTk1W to
        /// the notifying BTNTk1W.
        /// </summary>
        public bool SetAmpTk1MaxW = false;                                      // Set maximum temperature of the non linear crystal1
        public bool SetAmpTk2MaxW = false;                                      // Set maximum temperature of the non linear crystal2
        public bool SetAmpTk1W = false;                                         // Set temperature of the non linear crystal1
        public bool SetAmpTk2W = false;                                         // Set temperature of the non linear crystal2
        public bool SetAmpQs = false;                                           // Set Q switch of booster

        public bool SetAmpTevMaxW = false;                                      // Set maximum temperature of evaporator
        public bool SetAmpTlaMaxW = false;                                      // Set maximum temperature of amp laser diode

        /// <summary>
        /// The amp motor flags mirror the seed-side movement flags with an Amp prefix and behave
        /// the same way.
        /// </summary>
        public bool BAmpMoveF = false;
        public bool BAmpMoveB = false;
        public bool BAmpMotorZero = false;
        public bool BAmpMicroMoveF = false;
        public bool BAmpMicroMoveB = false;
        public bool SetAmpMotorSta = false;                                     // move lamp status from MotorSta
        public bool SetAmpPwr = false;
        public bool SetAmpDeviceModeW = false;                                  // Force using amp_syn laser

        /// <summary>
        /// The CPLD, power, gate, RF, frequency and power-cardinal flags, along with SetPowerW, are
        /// independent plain bools.
        /// </summary>
        public bool SetAmpCpldMode = false;
        public bool SetAmpPwrMode = false;
        public bool SetAmpGateMode = false;
        public bool SetAmpRfLevel = false;
        public bool SetAmpFreq = false;
        public bool SetAmpPowerCardinal = false;
        public bool SetPowerW = false;
        //AMP Write lock
       
        string _StrExtMode = "Gate";
        /*  lamp adjustment */
        public VerifyCodeState VerifyCodeStateUpgrade = VerifyCodeState.Initial;
        // end of private properties
       // upgrade branch start
        private UInt16 _upgtype = 1;
        /// <summary>
        /// UpgType starts at 1 through _upgtype; SetUpgType, SetBurnning and SetBurnStart are plain
        /// flags that start false.
        /// </summary>
        public bool SetUpgType = false;
        public bool SetBurnning = false;
        public bool SetBurnStart = false;
       // upgrade branch end
#region Public Properties for status manager
        #region Status Messages
        public ComSta StrbtnConnect
        {
            // StrbtnConnect notifies only when a different ComSta value is assigned.
            get => _StrbtnConnect;
            set => SetProperty(ref _StrbtnConnect, value);
        }
        /// <status>
        /// for xyz copied from seed
        /// </status> 
        public Single fStrSeedHVer
        {
            // The seed version numbers are Singles, so values that differ only in trailing zeros
            // are equal: 2.10f and 2.1f are the same Single, and assigning one after the other
            // raises nothing.
            get => _fStrSeedHVer;
            set => SetProperty(ref _fStrSeedHVer, value);
        }
        
        public Single fStrSeedSVer
        {
            get => _fStrSeedSVer;
            set => SetProperty(ref _fStrSeedSVer, value);
        }
        
        public  Single fStrSeedFVer
        {
            get => _fStrSeedFVer;
            set => SetProperty(ref _fStrSeedFVer, value);
        }
       
        

        /// <summary>
        /// StrSyncDelay and StrFreq replace their default label text; assigning an identical string
        /// raises nothing, because string equality is ordinal.
        /// </summary>
        public string StrSyncDelay
        {
            get => _strSyncDelay;
            set => SetProperty(ref _strSyncDelay, value);
        }
        public string StrFreq
        {
            get => _strFreq;
            set => SetProperty(ref _strFreq, value);
        }
        /// <summary>
        /// A value written to SeedRunModeW does not appear in SeedRunMode unless it is also
        /// assigned there.
        /// </summary>
        public UInt16 SeedRunMode
        {
            get => _SeedRunMode;
            set => SetProperty(ref _SeedRunMode, value);
        }
        public UInt16 SeedRunModeW
        {
            get => _SeedRunModeW;
            set => SetProperty(ref _SeedRunModeW, value);
        }
        public string ForeSeedRunMode
        {
            get => _ForeSeedRunMode;
            set => SetProperty(ref _ForeSeedRunMode, value);
        }
        /// <summary>
        /// SeedBurstAdj and SeedFreeAdj each have a W twin. The four are plain UInt16 values with
        /// no limits in this class beyond the 0 to 65535 range of the type.
        /// </summary>
        public UInt16 SeedBurstAdj
        {
            get => _SeedBurstAdj;
            set => SetProperty(ref _SeedBurstAdj, value);
        }
        public UInt16 SeedBurstAdjW
        {
            get => _SeedBurstAdjW;
            set => SetProperty(ref _SeedBurstAdjW, value);
        }

        public UInt16 SeedFreeAdj
        {
            get => _SeedFreeAdj;
            set => SetProperty(ref _SeedFreeAdj, value);
        }
        public UInt16 SeedFreeAdjW
        {
            get => _SeedFreeAdjW;
            set => SetProperty(ref _SeedFreeAdjW, value);
        }
        /// <summary>
        /// PowerRatioType starts as the text 1064, which matches the suffix of the first Modulus
        /// and Parameter group, but it is a string and is not tied to those properties.
        /// </summary>
        public string PowerRatioType
        {
            get => _strPowerRatioType;
            set => SetProperty(ref _strPowerRatioType, value);
        }
        /// <summary>
        /// SetProperty compares the Modulus values exactly: 1.0f and 1.00001f are different
        /// Singles, so writing the second after the first raises PropertyChanged.
        /// </summary>
        public Single Modulus1064
        {
            get => _Modulus1064;
            set => SetProperty(ref _Modulus1064, value);
        }
        public Single Modulus532
        {
            get => _Modulus532;
            set => SetProperty(ref _Modulus532, value);
        }
        public Single Modulus355
        {
            get => _Modulus355;
            set => SetProperty(ref _Modulus355, value);
        }
        /// <summary>
        /// The Parameter values are UInt16 and hold whole numbers only; a Single such as 1.5 needs
        /// an explicit cast, which truncates it to 1.
        /// </summary>
        public UInt16 Parameter1064
        {
            get => _uParameter1064;
            set => SetProperty(ref _uParameter1064, value);
        }
        public UInt16 Parameter532
        {
            get => _uParameter532;
            set => SetProperty(ref _uParameter532, value);
        }
        public UInt16 Parameter355
        {
            get => _uParameter355;
            set => SetProperty(ref _uParameter355, value);
        }
        /// <summary>
        /// The Indic moduli cover all three groups, while the Bias modulus exists only for 532.
        /// </summary>
        public Single ModulusIndic1064
        {
            get => _ModulusIndic1064;
            set => SetProperty(ref _ModulusIndic1064, value);
        }
        public Single ModulusIndic532
        {
            get => _ModulusIndic532;
            set => SetProperty(ref _ModulusIndic532, value);
        }
        public Single ModulusIndic355
        {
            get => _ModulusIndic355;
            set => SetProperty(ref _ModulusIndic355, value);
        }
        public Single ModulusBias532
        {
            get => _ModulusBias532;
            set => SetProperty(ref _ModulusBias532, value);
        }
        public UInt16 ParameterIndic1064
        {
            get => _uParameterIndic1064;
            set => SetProperty(ref _uParameterIndic1064, value);
        }
        public UInt16 ParameterIndic532
        {
            get => _uParameterIndic532;
            set => SetProperty(ref _uParameterIndic532, value);
        }
        public UInt16 ParameterIndic355
        {
            get => _uParameterIndic355;
            set => SetProperty(ref _uParameterIndic355, value);
        }
        public UInt16 ParameterBias532
        {
            get => _uParameterBias532;
            set => SetProperty(ref _uParameterBias532, value);
        }
        /// <summary>
        /// OptSeedRunMode, SeedRunMode and SeedRunModeW are held apart and are not kept in step
        /// here.
        /// </summary>
        public UInt16 OptSeedRunMode
        {
            get => _OptSeedRunMode;
            set => SetProperty(ref _OptSeedRunMode, value);
        }
        /// <summary>
        /// LoginEN starts false, the default for its field.
        /// </summary>
        public bool LoginEN
        {
            get => _LoginEN;
            set => SetProperty(ref _LoginEN, value);
        }
        /// <summary>
        /// Param1Alarm starts null, while Param1ErrVis starts as Visible and Param1AlmVis as
        /// Hidden.
        /// </summary>
        public string Param1Alarm
        {
            get => _param1alarm;
            set => SetProperty(ref _param1alarm, value);
        }
        public string Param1ErrVis
        {
            get => _param1ErrVis;
            set => SetProperty(ref _param1ErrVis, value);
        }
        public string Param1AlmVis
        {
            get => _param1AlmVis;
            set => SetProperty(ref _param1AlmVis, value);
        }
        /// <summary>
        /// Param1Err starts at 1 from its field initialiser.
        /// </summary>
        public UInt16 Param1Err
        {
            get => _uParam1Err;
            set => SetProperty(ref _uParam1Err, value);
        }
        /// <summary>
        /// AlarmTime is a Single that starts at 0.
        /// </summary>
        public Single AlarmTime
        {
            get => _fAlarmTime;
            set => SetProperty(ref _fAlarmTime, value);
        }
        public string Param2Color
        {
            get => _param2color;
            set => SetProperty(ref _param2color, value);
        }
        public string Param3Color
        {
            get => _param3color;
            set => SetProperty(ref _param3color, value);
        }
        /// <summary>
        /// These group and row properties store text or numbers exactly as given and notify only on
        /// change.
        /// </summary>
        public string SPParamV
        {
            get => _spparamv;
            set => SetProperty(ref _spparamv, value);
        }
        public string GrSetV
        {
            get => _grsetv;
            set => SetProperty(ref _grsetv, value);
        }
        public string GrLD2V
        {
            get => _grld2v;
            set => SetProperty(ref _grld2v, value);
        }
        public string GrPrV
        {
            get => _grprv;
            set => SetProperty(ref _grprv, value);
        }
        public string GrSDelayV
        {
            get => _grsdelayv;
            set => SetProperty(ref _grsdelayv, value);
        }
        public string GrETypeV
        {
            get => _gretypev;
            set => SetProperty(ref _gretypev, value);
        }
        public UInt16 RowPrV
        {
            get => _rowprv;
            set => SetProperty(ref _rowprv, value);
        }
        public UInt16 RowLD2V
        {
            get => _rowld2v;
            set => SetProperty(ref _rowld2v, value);
        }
        public UInt16 RowSetV
        {
            get => _rowsetv;
            set => SetProperty(ref _rowsetv, value);
        }
        public UInt16 RowSyncV
        {
            get => _rowsyncv;
            set => SetProperty(ref _rowsyncv, value);
        }
        /// <summary>
        /// BTNIdi1SetW to BTNIdi5SetW cover five indices, while the amp Idi values run to 7, so
        /// indices 6 and 7 have no matching BTN flag here.
        /// </summary>
        public bool BTNIdi1SetW
        {
            get => _btnIdi1SetW;
            set => SetProperty(ref _btnIdi1SetW, value);
        }

        public bool BTNIdi2SetW
        {
            get => _btnIdi2SetW;
            set => SetProperty(ref _btnIdi2SetW, value);
        }

        public bool BTNIdi3SetW
        {
            get => _btnIdi3SetW;
            set => SetProperty(ref _btnIdi3SetW, value);
        }

        public bool BTNIdi4SetW
        {
            get => _btnIdi4SetW;
            set => SetProperty(ref _btnIdi4SetW, value);
        }

        public bool BTNIdi5SetW
        {
            get => _btnIdi5SetW;
            set => SetProperty(ref _btnIdi5SetW, value);
        }

        public bool BTNTk1W
        {
            get => _btnTk1W;
            set => SetProperty(ref _btnTk1W, value);
        }

        public bool BTNTk2W
        {
            get => _btnTk2W;
            set => SetProperty(ref _btnTk2W, value);
        }
      
        /// <summary>
        /// DtStartup and its public field _dtStartup start at default(DateTime). Writing the field
        /// directly changes what DtStartup returns without raising a notification.
        /// </summary>
        public DateTime DtStartup
        {
            get => _dtStartup;
            set => SetProperty(ref _dtStartup, value);
        }
        
    
        
        /// <summary>
        /// Timer1Err to Timer3Err each notify on every flip between true and false.
        /// </summary>
        public bool Timer1Err
        {
            get => _bTimer1Err;
            set => SetProperty(ref _bTimer1Err, value);
        }

       
        public bool Timer2Err
        {
            get => _bTimer2Err;
            set => SetProperty(ref _bTimer2Err, value);
        }

        
        public bool Timer3Err
        {
            get => _bTimer3Err;
            set => SetProperty(ref _bTimer3Err, value);
        }


        /// <summary>
        /// FlowRateLow and FlowRateHigh are assigned from outside; this class does not compare
        /// FlowRateV with any limit.
        /// </summary>
        public bool FlowRateLow
        {
            get => _flowratelow;
            set => SetProperty(ref _flowratelow, value);
        }
        
        public bool FlowRateHigh
        {
            get => _flowratehigh;
            set => SetProperty(ref _flowratehigh, value);
        }
        
        /// <summary>
        /// InterLockEN starts false.
        /// </summary>
        public bool InterLockEN
        {
            get => _interlocken;
            set => SetProperty(ref _interlocken, value);
        }
        /// <summary>
        /// ErrorMemory is an int and notifies on any different value, including negative ones,
        /// since nothing here limits its range.
        /// </summary>
        public int ErrorMemory 
        {
            get => _ErrorMemory;
            set => SetProperty(ref _ErrorMemory, value);
        }
        
        /// <summary>
        /// DeviceTypeRec, DeviceTypeForeGround and DeviceTypeVis are strings; DeviceTypeForeGround
        /// starts null, while the other two start with text.
        /// </summary>
        public string DeviceTypeRec
        {
            get => _sDeviceTypeRec;
            set => SetProperty(ref _sDeviceTypeRec, value);
        }
        public string DeviceTypeForeGround
        {
            get => _sDeviceTypeForeGround;
            set => SetProperty(ref _sDeviceTypeForeGround, value);
        }
        public string DeviceTypeVis
        {
            get => _sDeviceTypeVis;
            set => SetProperty(ref _sDeviceTypeVis, value);
        }
        /// <summary>
        /// DeviceType, EquipType and VEquipType are stored and notified independently of one
        /// another.
        /// </summary>
        public UInt16 DeviceType
        {
            get => _uDeviceType;
            set => SetProperty(ref _uDeviceType, value);
        }
        /// <summary>
        /// PPKLockENW and PPKLockEN are both UInt16 despite their EN names, so they accept any
        /// value from 0 to 65535, not just 0 and 1.
        /// </summary>
        public UInt16 PPKLockENW
        {
            get => _ppklockenW;
            set => SetProperty(ref _ppklockenW, value);
        }
        
        public UInt16 PPKLockEN
        {
            get => _ppklocken;
            set => SetProperty(ref _ppklocken, value);
        }
        public string strFreqEng
        {
            get => _strFreqEng;
            set => SetProperty(ref _strFreqEng, value);
        }
      
        /// <summary>
        /// LDCurrentEna, LDTempEna and PPKEna are strings, separate from bool properties such as
        /// EnFreq, so the two kinds never update each other here.
        /// </summary>
        public string LDCurrentEna
        {
            get => _sLDCurrentEna;
            set => SetProperty(ref _sLDCurrentEna, value);
        }
        public string LDTempEna
        {
            get => _sLDTempEna;
            set => SetProperty(ref _sLDTempEna, value);
        }
        public string PPKEna
        {
            get => _sPPKEna;
            set => SetProperty(ref _sPPKEna, value);
        }

        

        /// <summary>
        /// VEquipType starts null because its field has no initialiser.
        /// </summary>
        public string VEquipType
        {
            get => _VEquipType;
            set => SetProperty(ref _VEquipType, value);
        }
        /// <summary>
        /// EnSeedRunMode starts true from its field initialiser.
        /// </summary>
        public bool EnSeedRunMode
        {
            get => _EnSeedRunMode;
            set => SetProperty(ref _EnSeedRunMode, value);
        }
        #endregion Status Messages

        /// <summary>
        /// I67Enable and RunModeLevel are plain UInt16 values starting at 0.
        /// </summary>
        public UInt16 I67Enable
        {
            get => _uI67Enable;
            set => SetProperty(ref _uI67Enable, value);
        }
        
        public UInt16 RunModeLevel
        {
            get => _uRunModeLevel;
            set => SetProperty(ref _uRunModeLevel, value);
        }
        /// <summary>
        /// SeedTypeW and SeedType are separate fields, with EquipType declared between them on its
        /// own field.
        /// </summary>
        public UInt16 SeedTypeW
        {
            get => _seedtypew;
            set => SetProperty(ref _seedtypew, value);
        }
       
        public UInt16 EquipType
        {
            get => _equiptype;
            set => SetProperty(ref _equiptype, value);
        }
        public UInt16 SeedType
        {
            get => _seedtype;
            set => SetProperty(ref _seedtype, value);
        }
        /// <summary>
        /// UserLevel raises PropertyChanged only when the level actually changes.
        /// </summary>
        public UsrLvl UserLevel
        {
            get => _userLevel;
            set => SetProperty(ref _userLevel, value);
        }

        #region PwdInfo
        /// <summary>
        /// StrPwdSu and the other StrPwd properties write the same fields as the Pwd properties
        /// below, but they assign directly. A change made through StrPwdSu is therefore visible
        /// through PwdSu without any PropertyChanged for either name.
        /// </summary>
        public string StrPwdSu
        {
            get => _strPwdSu;
            set => _strPwdSu = value;
        }

        public string StrPwdEng
        {
            get => _strPwdEng;
            set => _strPwdEng = value;
        }
        public string StrPwdInternal
        {
            get => _strPwdInternal;
            set => _strPwdInternal = value;
        }
        public string StrPwdAClinet
        {
            get => _strPwdAClinet;
            set => _strPwdAClinet = value;
        }

        public string StrPwdUpg
        {
            get => _strPwdUpg;
            set => _strPwdUpg = value;
        }

        public string StrPwdMove
        {
            get => _strPwdMove;
            set => _strPwdMove = value;
        }

        public string StrPwdZero
        {
            get => _strPwdZero;
            set => _strPwdZero = value;
        }

        public string StrPwdSeedR
        {
            get => _strPwdSeedR;
            set => _strPwdSeedR = value;
        }
        #endregion
     
        /// <summary>
        /// ErrorMsg starts null; assigning null again raises nothing, because object.Equals treats
        /// two nulls as equal.
        /// </summary>
        public string ErrorMsg
        {
            get => _strErrMsg;
            set => SetProperty(ref _strErrMsg, value);
        }

        #region DevInfo
        /// <summary>
        /// FirmwareVersion, SoftwareVersion, ProductType and SerialNum return their fixed initial
        /// text until they are replaced.
        /// </summary>
        public string FirmwareVersion
        {
            get => _strFirmwareVersion;
            set => SetProperty(ref _strFirmwareVersion, value);
        }
        public string SoftwareVersion
        {
            get => _strSoftwareVersion;
            set => SetProperty(ref _strSoftwareVersion, value);
        }
         public string ProductType
        {
            get => _strProductType;
            set => SetProperty(ref _strProductType, value);
        }
        public string SerialNum
        {
            get => _strSerialNum;
            set => SetProperty(ref _strSerialNum, value);
        }


          /// <summary>
          /// The Seed description properties have their own fields and do not change when the main
          /// description properties do.
          /// </summary>
          public string SeedFirmwareVersion
        {
            get => _strSeedFirmwareVersion;
            set => SetProperty(ref _strSeedFirmwareVersion, value);
        }

        public string SeedSoftwareVersion
        {
            get => _strSeedSoftwareVersion;
            set => SetProperty(ref _strSeedSoftwareVersion, value);
        }

        public string SeedProductType
        {
            get => _strSeedProductType;
            set => SetProperty(ref _strSeedProductType, value);
        }

        public string SeedSerialNum
        {
            get => _strSeedSerialNum;
            set => SetProperty(ref _strSeedSerialNum, value);
        }
        
        public string SlaveVersion
        {
            get => _strSlaveVersion;
            set => SetProperty(ref _strSlaveVersion, value);
        }

        /// <summary>
        /// CommStatus is a ushort, which is the same type as UInt16 under another name.
        /// </summary>
        public UInt16 CommStatus
        {
            get => _uCommStatus;
            set => SetProperty(ref _uCommStatus, value);
        }

        /// <summary>
        /// ReadErr and WriteErr start false.
        /// </summary>
        public bool ReadErr
        {
            get => _bReadErr;
            set => SetProperty(ref _bReadErr, value);
        }

        public bool WriteErr
        {
            get => _bWriteErr;
            set => SetProperty(ref _bWriteErr, value);
        }

        /// <summary>
        /// CommDelay returns 250 until assigned. It is an int with no lower bound here, so zero or
        /// negative values are stored as given.
        /// </summary>
        public int CommDelay
        {
            get => _nCommDelay;
            set => SetProperty(ref _nCommDelay, value);
        }
        
        /// <summary>
        /// StartupStep starts at 0 and accepts any int.
        /// </summary>
        public int StartupStep
        {
            get => _nStartupStep;
            set => SetProperty(ref _nStartupStep, value);
        }
        #endregion DevInfo
        #region BasicLaserControl
        /// <summary>
        /// Ild1 and Ild2 hold readings, and each has Set and SetW partners below with separate
        /// fields.
        /// </summary>
        public Single Ild1
        {
            get => _fIld1;
            set => SetProperty(ref _fIld1, value);
        }

        public Single Ild2
        {
            get => _fIld2;
            set => SetProperty(ref _fIld2, value);
        }

        public Single Ild1Set
        {
            get => _fIld1Set;
            set => SetProperty(ref _fIld1Set, value);
        }
        
        public Single Ild1SetW
        {
            get => _fIld1SetW;
            set => SetProperty(ref _fIld1SetW, value);
        }
        
        public Single Ild2Set
        {
            get => _fIld2Set;
            set => SetProperty(ref _fIld2Set, value);
        }
        
        public Single Ild2SetW
        {
            get => _fIld2SetW;
            set => SetProperty(ref _fIld2SetW, value);
        }
        
        /// <summary>
        /// Ld1Pwr, Ld2Pwr and LdAllPwr are stored separately. LdAllPwr is not computed from the
        /// other two here, so it need not equal their sum.
        /// </summary>
        public Single Ld1Pwr
        {
            get => _fLd1Pwr;
            set => SetProperty(ref _fLd1Pwr, value);
        }
        
        public Single Ld2Pwr
        {
            get => _fLd2Pwr;
            set => SetProperty(ref _fLd2Pwr, value);
        }

        public Single LdAllPwr
        {
            get => _fLdAllPwr;
            set => SetProperty(ref _fLdAllPwr, value);
        }
        
        /// <summary>
        /// Tld1 to Tld3 each have Set and SetW partners; the bools SetTld1SetW, SetTld2SetW and
        /// SetTld3SetW are declared among the fields.
        /// </summary>
        public Single Tld1
        {
            get => m_fTld1;
            set => SetProperty(ref m_fTld1, value);
        }
        
        public Single Tld1Set
        {
            get => m_fTld1Set;
            set => SetProperty(ref m_fTld1Set, value);
        }
        
        public Single Tld1SetW
        {
            get => m_fTld1SetW;
            set => SetProperty(ref m_fTld1SetW, value);
        }
        
        public Single Tld2
        {
            get => m_fTld2;
            set => SetProperty(ref m_fTld2, value);
        }
       
        public Single Tld2Set
        {
            get => m_fTld2Set;
            set => SetProperty(ref m_fTld2Set, value);
        }
       
        public Single Tld2SetW
        {
            get => m_fTld2SetW;
            set => SetProperty(ref m_fTld2SetW, value);
        }
        public Single Tld3
        {
            get => m_fTld3;
            set => SetProperty(ref m_fTld3, value);
        }
      
        public Single Tld3Set
        {
            get => m_fTld3Set;
            set => SetProperty(ref m_fTld3Set, value);
        }
       
        public Single Tld3SetW
        {
            get => m_fTld3SetW;
            set => SetProperty(ref m_fTld3SetW, value);
        }
    
        /// <summary>
        /// ServiceTime and SeedServiceTime are Singles, which hold about 7 significant digits.
        /// Above 16777216 a Single can no longer represent every whole number, so adding 1 to such
        /// a total may leave it unchanged.
        /// </summary>
        public Single ServiceTime
        {
            get => _fServiceTime;
            set => SetProperty(ref _fServiceTime, value);
        }
        
        public Single SeedServiceTime
        {
            get => _fSeedServiceTime;
            set => SetProperty(ref _fSeedServiceTime, value);
        }
       
        /// <summary>
        /// MotorRead and MotorRead_col are separate Singles.
        /// </summary>
        public Single MotorRead
        {
            get => _fMotorRead;
            set => SetProperty(ref _fMotorRead, value);
        }
      
        public Single MotorRead_col
        {
            get => _fMotorRead_col;
            set => SetProperty(ref _fMotorRead_col, value);

        }
      
        /// <summary>
        /// ColumnsMax and DotsMax have W partners, and this class does not enforce either maximum
        /// against Pul, PulCol or Point.
        /// </summary>
        public UInt16 ColumnsMax
        {
            get => _uColumnsMax;
            set => SetProperty(ref _uColumnsMax, value);
        }
      
        public UInt16 DotsMax
        {
            get => _uDotsMax;
            set => SetProperty(ref _uDotsMax, value);
        }
        
        public UInt16 Pul
        {
            get => _uPul;
            set => SetProperty(ref _uPul, value);
        }
        
        /// <summary>
        /// Point returns 1 until assigned, because _uPoint is initialised to 1.
        /// </summary>
        public UInt16 Point
        {
            get => _uPoint;
            set => SetProperty(ref _uPoint, value);
        }
        
        /// <summary>
        /// GatePin and GatePinS are independent, so the numeric form and the text form can disagree
        /// if only one is written.
        /// </summary>
        public UInt16 GatePin
        {
            get => _uGatePin;
            set => SetProperty(ref _uGatePin, value);
        }
        public string GatePinS
        {
            get => _sGatePin;
            set => SetProperty(ref _sGatePin, value);
        }
        /// <summary>
        /// GateMode and GateModeW are separate values, and so are AmpGateMode and AmpGateModeW
        /// further down.
        /// </summary>
        public UInt16 GateMode
        {
            get => _uGateMode;
            set => SetProperty(ref _uGateMode, value);
        }
       
        public UInt16 GateModeW
        {
            get => _uGateModeW;
            set => SetProperty(ref _uGateModeW, value);
        }
        
        public UInt16 MotorTime
        {
            get => _uMotorTime;
            set => SetProperty(ref _uMotorTime, value);
        }
        
        public UInt16 MotorTimeW
        {
            get => _uMotorTimeW;
            set => SetProperty(ref _uMotorTimeW, value);
        }

        public UInt16 ColumnsMaxW
        {
            get => _uColumnsMaxW;
            set => SetProperty(ref _uColumnsMaxW, value);
        }
        
        public UInt16 DotsMaxW
        {
            get => _uDotsMaxW;
            set => SetProperty(ref _uDotsMaxW, value);
        }
        
        public UInt16 PulCol
        {
            get => _uPulCol;
            set => SetProperty(ref _uPulCol, value);
        }
        
        /// <summary>
        /// MotorStaIndx, MotorStaValid and MotorSta are stored separately; setting MotorStaValid
        /// does not check MotorStaIndx.
        /// </summary>
        public UInt16 MotorStaIndx
        {
            get => _uMotorStaIndx;
            set => SetProperty(ref _uMotorStaIndx, value);
        }
       
        public Boolean MotorStaValid
        {
            get => _bMotorStaValid;
            set => SetProperty(ref _bMotorStaValid, value);
        }
        
        /// <summary>
        /// The MotorSta setter uses a block body but behaves the same as the expression-bodied
        /// setters, discarding the result of SetProperty.
        /// </summary>
        public UInt16 MotorSta
        {
            get => _uMotorSta;
            set 
            {
                SetProperty(ref _uMotorSta, value);
            } 
        }
       
        public UInt16 MotorStaW
        {
            get => _uMotorStaW;
            set => SetProperty(ref _uMotorStaW, value);
        }
        
      
        /// <summary>
        /// DeviceMode and DeviceModeW start false; AmpDeviceMode and AmpDeviceModeW further down
        /// are separate flags.
        /// </summary>
        public bool DeviceMode
        {
            get => _bDeviceMode;
            set => SetProperty(ref _bDeviceMode, value);
        }
       
        public bool DeviceModeW
        {
            get => _bDeviceModeW;
            set => SetProperty(ref _bDeviceModeW, value);
        }
        #endregion BasicLaserControl
        
        #region SystemInfo
        #region PPK
        /// <summary>
        /// PpkMode and PpkModeW are independent UInt16 values.
        /// </summary>
        public UInt16 PpkMode
        {
            get => _uPpkMode;
            set => SetProperty(ref _uPpkMode, value);
        }
       
        public UInt16 PpkModeW
        {
            get => _uPpkModeW;
            set => SetProperty(ref _uPpkModeW, value);
        }
       
        /// <summary>
        /// PpkLaserFreq has S and W variants; all three are UInt32 and change independently.
        /// </summary>
        public UInt32 PpkLaserFreq
        {
            get => _uPpkLaserFreq;
            set => SetProperty(ref _uPpkLaserFreq, value);
        }
       
        public UInt32 PpkLaserFreqS
        {
            get => _uPpkLaserFreqS;
            set => SetProperty(ref _uPpkLaserFreqS, value);
        }
       
        public UInt32 PpkLaserFreqW
        {
            get => _uPpkLaserFreqW;
            set => SetProperty(ref _uPpkLaserFreqW, value);
        }
        
        /// <summary>
        /// PpkPickingRatioN and PpkPickingRatioM each have W partners. PpkPickingPRF is a separate
        /// UInt16 that is not computed here from PpkLaserFreq and the ratios, so it can disagree
        /// with them.
        /// </summary>
        public UInt16 PpkPickingRatioN
        {
            get => _uPpkPickingRatioN;
            set => SetProperty(ref _uPpkPickingRatioN, value);
        }
       
        public UInt16 PpkPickingRatioNW
        {
            get => _uPpkPickingRatioNW;
            set => SetProperty(ref _uPpkPickingRatioNW, value);
        }
       
        public UInt16 PpkPickingPRF
        {
            get => _uPpkPickingPRF;
            set => SetProperty(ref _uPpkPickingPRF, value);
        }
       
        public UInt16 PpkPickingRatioM
        {
            get => _uPpkPickingRatioM;
            set => SetProperty(ref _uPpkPickingRatioM, value);
        }
       
        public UInt16 PpkPickingRatioMW
        {
            get => _uPpkPickingRatioMW;
            set => SetProperty(ref _uPpkPickingRatioMW, value);
        }
        
        /// <summary>
        /// PulseWidthPOD and ExtModePOD each have W partners stored separately.
        /// </summary>
        public UInt16 PulseWidthPOD
        {
            get => _uPulseWidthPOD;
            set => SetProperty(ref _uPulseWidthPOD, value);
        }
        
        public UInt16 PulseWidthPODW
        {
            get => _uPulseWidthPODW;
            set => SetProperty(ref _uPulseWidthPODW, value);
        }
        
        public UInt16 ExtModePOD
        {
            get => _uExtModePOD;
            set => SetProperty(ref _uExtModePOD, value);
        }
       
        public UInt16 ExtModePODW
        {
            get => _uExtModePODW;
            set => SetProperty(ref _uExtModePODW, value);
        }   
        /// <summary>
        /// PpkPulseWidth and PpkPulseDelay follow the same pairing of a value with a W form.
        /// </summary>
        public UInt16 PpkPulseWidth
        {
            get => _uPpkPulseWidth;
            set => SetProperty(ref _uPpkPulseWidth, value);
        }
        
        public UInt16 PpkPulseWidthW
        {
            get => _uPpkPulseWidthW;
            set => SetProperty(ref _uPpkPulseWidthW, value);
        }
        
        public UInt16 PpkPulseDelay
        {
            get => _uPpkPulseDelay;
            set => SetProperty(ref _uPpkPulseDelay, value);
        }
        
        public UInt16 PpkPulseDelayW
        {
            get => _uPpkPulseDelayW;
            set => SetProperty(ref _uPpkPulseDelayW, value);
        }
      
        /// <summary>
        /// SetProperty compares PpkRfLevel and PpkRfLevelW exactly, as Singles.
        /// </summary>
        public Single PpkRfLevel
        {
            get => _fPpkRfLevel;
            set => SetProperty(ref _fPpkRfLevel, value);
        }
        
        public Single PpkRfLevelW
        {
            get => _fPpkRfLevelW;
            set => SetProperty(ref _fPpkRfLevelW, value);
        }
        
        // 0.1
        public Single PpkTemp
        {
            get => _fPpkTemp;
            set => SetProperty(ref _fPpkTemp, value);
        }
        
        // Power
        public UInt16 PwrW
        {
            // PwrW is a UInt16, while SetPwr is a separate plain flag declared among the fields.
            get => _uPwrW;
            set => SetProperty(ref _uPwrW, value);
        }
        #endregion PPK
        
        // Status and Alarms
        #region Alarms
        public Boolean SeedLd1PwrH
        {
            // The seed power alarms come in H and L pairs for each LD, and nothing here prevents H
            // and L from both being true.
            get =>_bSeedLd1PwrH;
            set => SetProperty(ref _bSeedLd1PwrH, value);
        }

        public Boolean SeedLd1PwrL
        {
            get => _bSeedLd1PwrL;
            set => SetProperty(ref _bSeedLd1PwrL, value);
        }

        public Boolean SeedLd2PwrH
        {
            get => _bSeedLd2PwrH;
            set => SetProperty(ref _bSeedLd2PwrH, value);
        }

        public Boolean SeedLd2PwrL
        {
            get => _bSeedLd2PwrL;
            set => SetProperty(ref _bSeedLd2PwrL, value);
        }

        public Boolean SeedLd3TempH
        {
            get => _bSeedLd3TempH;
            set => SetProperty(ref _bSeedLd3TempH, value);
        }

        public Boolean SeedLd3TempL
        {
            get => _bSeedLd3TempL;
            set => SetProperty(ref _bSeedLd3TempL, value);
        }

        public Boolean SeedLd2TempH
        {
            get => _bSeedLd2TempH;
            set => SetProperty(ref _bSeedLd2TempH, value);
        }

        public Boolean SeedLd2TempL
        {
            get => _bSeedLd2TempL;
            set => SetProperty(ref _bSeedLd2TempL, value);
        }

        public Boolean SeedLd1TempH
        {
            get => _bSeedLd1TempH;
            set => SetProperty(ref _bSeedLd1TempH, value);
        }

        public Boolean SeedLd1TempL
        {
            get => _bSeedLd1TempL;
            set => SetProperty(ref _bSeedLd1TempL, value);
        }

        public Boolean SeedLd2IH
        {
            get => _bSeedLd2IH;
            set => SetProperty(ref _bSeedLd2IH, value);
        }

        public Boolean SeedLd2IL
        {
            get => _bSeedLd2IL;
            set => SetProperty(ref _bSeedLd2IL, value);
        }

        public Boolean SeedLd1IH
        {
            get => _bSeedLd1IH;
            set => SetProperty(ref _bSeedLd1IH, value);
        }

        public Boolean SeedLd1IL
        {
            get => _bSeedLd1IL;
            set => SetProperty(ref _bSeedLd1IL, value);
        }

        /// <summary>
        /// SeedUnlockAlarm is a single flag next to the LD alarms, and it notifies only on change.
        /// </summary>
        public Boolean SeedUnlockAlarm
        {
            get => _bSeedUnlockAlarm;
            set => SetProperty(ref _bSeedUnlockAlarm, value);
        }

        /// <summary>
        /// AlmCount is an int. It does not follow the number of true alarm flags or the length of
        /// AlmMsgLst unless callers keep it in step.
        /// </summary>
        public int AlmCount
        {
            get => _nAlmCount;
            set => SetProperty(ref _nAlmCount, value);
        }
        
        /// <summary>
        /// MotorSta0 to MotorSta12 are 13 separate bools. None is derived from the UInt16 MotorSta
        /// here, so writing MotorSta leaves all 13 unchanged.
        /// </summary>
        public Boolean MotorSta0
        {
            get => _bMotorSta0;
            set => SetProperty(ref _bMotorSta0, value);
        }

        public Boolean MotorSta1
        {
            get => _bMotorSta1;
            set => SetProperty(ref _bMotorSta1, value);
        }
        public Boolean MotorSta2
        {
            get => _bMotorSta2;
            set => SetProperty(ref _bMotorSta2, value);
        }
        public Boolean MotorSta3
        {
            get => _bMotorSta3;
            set => SetProperty(ref _bMotorSta3, value);
        }
        public Boolean MotorSta4
        {
            get => _bMotorSta4;
            set => SetProperty(ref _bMotorSta4, value);
        }
        public Boolean MotorSta5
        {
            get => _bMotorSta5;
            set => SetProperty(ref _bMotorSta5, value);
        }
        public Boolean MotorSta6
        {
            get => _bMotorSta6;
            set => SetProperty(ref _bMotorSta6, value);
        }
        public Boolean MotorSta7
        {
            get => _bMotorSta7;
            set => SetProperty(ref _bMotorSta7, value);
        }
        public Boolean MotorSta8
        {
            get => _bMotorSta8;
            set => SetProperty(ref _bMotorSta8, value);
        }
        public Boolean MotorSta9
        {
            get => _bMotorSta9;
            set => SetProperty(ref _bMotorSta9, value);
        }
        
        public Boolean MotorSta10
        {
            get => _bMotorSta10;
            set => SetProperty(ref _bMotorSta10, value);
        }
        
        public Boolean MotorSta11
        {
            get => _bMotorSta11;
            set => SetProperty(ref _bMotorSta11, value);
        }
        
        public Boolean MotorSta12
        {
            get => _bMotorSta12;
            set => SetProperty(ref _bMotorSta12, value);
        }

        /// <summary>
        /// SysSte starts at 0, whereas AmpSysSte starts at 0x03.
        /// </summary>
        public UInt16 SysSte
        {
            get => _uSysSte;
            set => SetProperty(ref _uSysSte, value);
        }
        
        #endregion Alarms
        
        /// <summary>
        /// ParamIdi through ParamTdec expose the eight defaults set at the field declarations and
        /// notify on change.
        /// </summary>
        public Single ParamIdi
        {
            get => _fParamIdi;
            set => SetProperty(ref _fParamIdi, value);
        }
        
        public Single ParamIp
        {
            get => _fParamIp;
            set => SetProperty(ref _fParamIp, value);
        }
        
        public Single ParamIacc
        {
            get => _fParamIacc;
            set => SetProperty(ref _fParamIacc, value);
        }
        
        public Single ParamIdec
        {
            get => _fParamIdec;
            set => SetProperty(ref _fParamIdec, value);
        }
        
        public Single ParamTidi
        {
            get => _fParamTidi;
            set => SetProperty(ref _fParamTidi, value);
        }
        
        public Single ParamTip
        {
            get => _fParamTip;
            set => SetProperty(ref _fParamTip, value);
        }
        
        public Single ParamTacc
        {
            get => _fParamTacc;
            set => SetProperty(ref _fParamTacc, value);
        }
        
        public Single ParamTdec
        {
            get => _fParamTdec;
            set => SetProperty(ref _fParamTdec, value);
        }
        
        /// <summary>
        /// PwdEng and PwdSu are the two values that SaveParam writes to config.xml.
        /// </summary>
        public String PwdEng
        {
            get => _strPwdEng;
            set => SetProperty(ref _strPwdEng, value);
        }
        
        public String PwdSu
        {
            get => _strPwdSu;
            set => SetProperty(ref _strPwdSu, value);
        }
       
        /// <summary>
        /// OpenParam overwrites PwdInter, PwdAClinet, PwdUpg, PwdMove, PwdZero and PwdSeedR with
        /// fixed text every time it runs, so any value assigned to them is lost on the next call.
        /// </summary>
        public String PwdInter
        {
            get => _strPwdInternal;
            set => SetProperty(ref _strPwdInternal, value);
        }
        
        public String PwdAClinet
        {
            get => _strPwdAClinet;
            set => SetProperty(ref _strPwdAClinet, value);
        }
       
        public String PwdUpg
        {
            get => _strPwdUpg;
            set => SetProperty(ref _strPwdUpg, value);
        }
       
        public String PwdMove
        {
            get => _strPwdMove;
            set => SetProperty(ref _strPwdMove, value);
        }
       
        public String PwdZero
        {
            get => _strPwdZero;
            set => SetProperty(ref _strPwdZero, value);
        }
        
        public String PwdSeedR
        {
            get => _strPwdSeedR;
            set => SetProperty(ref _strPwdSeedR, value);
        }
       
        /// <summary>
        /// Timer1Ctrl holds text and starts as Visible.
        /// </summary>
        public String Timer1Ctrl
        {
            get => _Timer1Ctrl;
            set => SetProperty(ref _Timer1Ctrl, value);
        }
        
        /// <summary>
        /// Writes a new ./config.xml relative to the current working directory, replacing any
        /// existing file. Only PwdEng and PwdSu are written, under a laser element, and OpenParam
        /// resets the other passwords on each load. Failures such as an unwritable folder throw out
        /// of this method, unlike OpenParam, which catches every exception.
        /// </summary>
        public void SaveParam()
        {
            XElement root = new XElement("miberen");
            // SetElementValue adds a child element with this text under the root, creating the
            // element if it is missing.
            root.SetElementValue("ver", "1.0.18.803");

            XElement laser = new XElement("laser");

            // If PwdEng or PwdSu is null, SetElementValue leaves out that child. The file then has
            // no eng or su element, and OpenParam later reads null for it.
            laser.SetElementValue("eng", this.PwdEng);
            laser.SetElementValue("su", this.PwdSu);

            root.Add(laser);
            // Save writes the whole tree at once. A path with no directory part is resolved
            // against the current directory, so the file's location depends on where the process
            // was started.
            root.Save("./config.xml");
        }

        /// <summary>
        /// Sets six passwords to fixed values, then tries to read PwdEng and PwdSu from
        /// ./config.xml, falling back to fixed values if loading fails. Each assignment goes
        /// through a Pwd property, so each raises PropertyChanged when its value changes.
        /// </summary>
        public void OpenParam()
        {
            this.PwdInter = "seed123";
            this.PwdAClinet = "a123456";
            this.PwdUpg = "upg123";
            this.PwdMove = "huandian";
            this.PwdZero = "qingling";
            this.PwdSeedR = "MibeRen868";
            // The try covers both loading and reading, and any exception, not only a missing file,
            // sends control to the catch.
            try
            {
                // XDocument.Load throws if the file is missing or is not well-formed XML, and a
                // successfully loaded document always has a root element.
                XDocument config = XDocument.Load("./config.xml");
                XElement root = config.Root;

                // If the root has no laser child, Element returns null, and the next line throws
                // NullReferenceException, which the catch turns into the fallback passwords.
                XElement laser = root.Element("laser");

                // The explicit string cast of a missing element yields null rather than throwing.
                // A file with a laser element but no eng child therefore sets PwdEng to null while
                // still taking su from the file.
                this.PwdEng = (string)laser.Element("eng");
                this.PwdSu = (string)laser.Element("su");
            }
            catch
            {
                // The catch assigns both PwdEng and PwdSu, so a failure anywhere in the try leaves
                // both at their fallback values rather than leaving one loaded and one not.
                this.PwdEng = "123456";
                this.PwdSu = "345678";
               
            }

        }
        #endregion SystemInfo
        #region Specified Control
        #region Time
        /// <summary>
        /// RtcTime is text, not a DateTime, so it is stored exactly as given.
        /// </summary>
        public string RtcTime
        {
            get => _RtcTime;
            set => SetProperty(ref _RtcTime, value);
        }
        /// <summary>
        /// StrExtMode starts as Gate and accepts any text.
        /// </summary>
        public string StrExtMode
        {
            get => _StrExtMode;
            set => SetProperty(ref _StrExtMode, value);
        }
        #endregion Time

        /// <summary>
        /// Power, PowerSet and PowerSetW are three Singles stored independently.
        /// </summary>
        public Single Power
        {
            get => _Power;
            set => SetProperty(ref _Power, value);
        }
        public Single PowerSet
        {
            get => _PowerSet;
            set => SetProperty(ref _PowerSet, value);
        }
        public Single PowerSetW
        {
            get => _PowerSetW;
            set => SetProperty(ref _PowerSetW, value);
        }
        #endregion
        /// <summary>
        /// Humidity is a Single that starts at 0.
        /// </summary>
        public Single Humidity
        {
            get => _Humidity;
            set => SetProperty(ref _Humidity, value);
        }
        #endregion Public Properties for status manager
        #region Amp
        /// <summary>
        /// The amp temperature alarm properties come in H and L pairs, and each notifies only when
        /// its own flag flips.
        /// </summary>
        public bool AmpLd1TempH
        {
            get => _bAmpLd1TempH;
            set => SetProperty(ref _bAmpLd1TempH, value);
        }
        public bool AmpLd1TempL
        {
            get => _bAmpLd1TempL;
            set => SetProperty(ref _bAmpLd1TempL, value);
        }
        public bool AmpLd2TempH
        {
            get => _bAmpLd2TempH;
            set => SetProperty(ref _bAmpLd2TempH, value);
        }
        public bool AmpLd2TempL
        {
            get => _bAmpLd2TempL;
            set => SetProperty(ref _bAmpLd2TempL, value);
        }
        public bool AmpLd3TempH
        {
            get => _bAmpLd3TempH;
            set => SetProperty(ref _bAmpLd3TempH, value);
        }
        public bool AmpLd3TempL
        {
            get => _bAmpLd3TempL;
            set => SetProperty(ref _bAmpLd3TempL, value);
        }
        public bool AmpLd4TempH
        {
            get => _bAmpLd4TempH;
            set => SetProperty(ref _bAmpLd4TempH, value);
        }
        public bool AmpLd4TempL
        {
            get => _bAmpLd4TempL;
            set => SetProperty(ref _bAmpLd4TempL, value);
        }
        public bool AmpLd5TempH
        {
            get => _bAmpLd5TempH;
            set => SetProperty(ref _bAmpLd5TempH, value);
        }
        public bool AmpLd5TempL
        {
            get => _bAmpLd5TempL;
            set => SetProperty(ref _bAmpLd5TempL, value);
        }
        public bool AmpLd6TempH
        {
            get => _bAmpLd6TempH;
            set => SetProperty(ref _bAmpLd6TempH, value);
        }
        public bool AmpLd6TempL
        {
            get => _bAmpLd6TempL;
            set => SetProperty(ref _bAmpLd6TempL, value);
        }
        public bool AmpLd7TempH
        {
            get => _bAmpLd7TempH;
            set => SetProperty(ref _bAmpLd7TempH, value);
        }
        public bool AmpLd7TempL
        {
            get => _bAmpLd7TempL;
            set => SetProperty(ref _bAmpLd7TempL, value);
        }
        public bool AmpEnmlTmpH
        {
            get => _bAmpEnmlTmpH;
            set => SetProperty(ref _bAmpEnmlTmpH, value);
        }
        public bool AmpEnmlTmpL
        {
            get => _bAmpEnmlTmpL;
            set => SetProperty(ref _bAmpEnmlTmpL, value);
        }
        public bool AmpLhTmpH
        {
            get => _bAmpLhTmpH;
            set => SetProperty(ref _bAmpLhTmpH, value);
        }
        public bool AmpLhTmpL
        {
            get => _bAmpLhTmpL;
            set => SetProperty(ref _bAmpLhTmpL, value);
        }
        public bool AmpXl2erTmpH
        {
            get => _bAmpXl2erTmpH;
            set => SetProperty(ref _bAmpXl2erTmpH, value);
        }
        public bool AmpXl2erTmpL
        {
            get => _bAmpXl2erTmpL;
            set => SetProperty(ref _bAmpXl2erTmpL, value);
        }
        public bool AmpXl1erTmpH
        {
            get => _bAmpXl1erTmpH;
            set => SetProperty(ref _bAmpXl1erTmpH, value);
        }
        public bool AmpXl1erTmpL
        {
            get => _bAmpXl1erTmpL;
            set => SetProperty(ref _bAmpXl1erTmpL, value);
        }
        public bool AmpSeedStartupAlm
        {
            get => _bAmpSeedStartupAlm;
            set => SetProperty(ref _bAmpSeedStartupAlm, value);
        }
        public bool AmpSeedShutdownAlm
        {
            get => _bAmpSeedShutdownAlm;
            set => SetProperty(ref _bAmpSeedShutdownAlm, value);
        }
        /// <summary>
        /// EnLightOpen and EnLightClose start true with White foreground text, and the four values
        /// are independent.
        /// </summary>
        public bool EnLightOpen
        {
            get => _EnLightOpen;
            set => SetProperty(ref _EnLightOpen, value);
        }
        public string ForeLightOpen
        {
            get => _ForeLightOpen;
            set => SetProperty(ref _ForeLightOpen, value);
        }
        public bool EnLightClose
        {
            get => _EnLightClose;
            set => SetProperty(ref _EnLightClose, value);
        }
        public string ForeLightClose
        {
            get => _ForeLightClose;
            set => SetProperty(ref _ForeLightClose, value);
        }
        /// <summary>
        /// AmpTld1 to AmpTld7 hold the readings. These setters do not check a reading against the
        /// AmpTld Min or Max values, so a reading beyond a limit is stored without remark.
        /// </summary>
        public Single AmpTld1
        {
            get => _fAmpTld1;
            set => SetProperty(ref _fAmpTld1, value);
        }
        public Single AmpTld2
        {
            get => _fAmpTld2;
            set => SetProperty(ref _fAmpTld2, value);
        }
        public Single AmpTld3
        {
            get => _fAmpTld3;
            set => SetProperty(ref _fAmpTld3, value);
        }
        public Single AmpTld4
        {
            get => _fAmpTld4;
            set => SetProperty(ref _fAmpTld4, value);
        }
        public Single AmpTld5
        {
            get => _fAmpTld5;
            set => SetProperty(ref _fAmpTld5, value);
        }
        public Single AmpTld6
        {
            get => _fAmpTld6;
            set => SetProperty(ref _fAmpTld6, value);
        }
        public Single AmpTld7
        {
            get => _fAmpTld7;
            set => SetProperty(ref _fAmpTld7, value);
        }
        /// <summary>
        /// The Max limits are not compared with the Min limits here, so a Max below its Min is
        /// accepted.
        /// </summary>
        public Single AmpTld1Max
        {
            get => _fAmpTld1Max;
            set => SetProperty(ref _fAmpTld1Max, value);
        }
        public Single AmpTld2Max
        {
            get => _fAmpTld2Max;
            set => SetProperty(ref _fAmpTld2Max, value);
        }
        public Single AmpTld3Max
        {
            get => _fAmpTld3Max;
            set => SetProperty(ref _fAmpTld3Max, value);
        }
        public Single AmpTld4Max
        {
            get => _fAmpTld4Max;
            set => SetProperty(ref _fAmpTld4Max, value);
        }
        public Single AmpTld5Max
        {
            get => _fAmpTld5Max;
            set => SetProperty(ref _fAmpTld5Max, value);
        }
        public Single AmpTld6Max
        {
            get => _fAmpTld6Max;
            set => SetProperty(ref _fAmpTld6Max, value);
        }
        public Single AmpTld7Max
        {
            get => _fAmpTld7Max;
            set => SetProperty(ref _fAmpTld7Max, value);
        }
        /// <summary>
        /// The MaxW values are stored apart from Max, and assigning one leaves the other as it was.
        /// </summary>
        public Single AmpTld1MaxW
        {
            get => _fAmpTld1MaxW;
            set => SetProperty(ref _fAmpTld1MaxW, value);
        }
        public Single AmpTld2MaxW
        {
            get => _fAmpTld2MaxW;
            set => SetProperty(ref _fAmpTld2MaxW, value);
        }
        public Single AmpTld3MaxW
        {
            get => _fAmpTld3MaxW;
            set => SetProperty(ref _fAmpTld3MaxW, value);
        }
        public Single AmpTld4MaxW
        {
            get => _fAmpTld4MaxW;
            set => SetProperty(ref _fAmpTld4MaxW, value);
        }
        public Single AmpTld5MaxW
        {
            get => _fAmpTld5MaxW;
            set => SetProperty(ref _fAmpTld5MaxW, value);
        }
        public Single AmpTld6MaxW
        {
            get => _fAmpTld6MaxW;
            set => SetProperty(ref _fAmpTld6MaxW, value);
        }
        public Single AmpTld7MaxW
        {
            get => _fAmpTld7MaxW;
            set => SetProperty(ref _fAmpTld7MaxW, value);
        }
        /// <summary>
        /// The AmpTld Min values start at 0, like the other Single fields.
        /// </summary>
        public Single AmpTld1Min
        {
            get => _fAmpTld1Min;
            set => SetProperty(ref _fAmpTld1Min, value);
        }
        public Single AmpTld2Min
        {
            get => _fAmpTld2Min;
            set => SetProperty(ref _fAmpTld2Min, value);
        }
        public Single AmpTld3Min
        {
            get => _fAmpTld3Min;
            set => SetProperty(ref _fAmpTld3Min, value);
        }
        public Single AmpTld4Min
        {
            get => _fAmpTld4Min;
            set => SetProperty(ref _fAmpTld4Min, value);
        }
        public Single AmpTld5Min
        {
            get => _fAmpTld5Min;
            set => SetProperty(ref _fAmpTld5Min, value);
        }
        public Single AmpTld6Min
        {
            get => _fAmpTld6Min;
            set => SetProperty(ref _fAmpTld6Min, value);
        }
        public Single AmpTld7Min
        {
            get => _fAmpTld7Min;
            set => SetProperty(ref _fAmpTld7Min, value);
        }
        /// <summary>
        /// The MinW values match the SetAmpTld MinW flags only by name; this class sets neither
        /// from the other.
        /// </summary>
        public Single AmpTld1MinW
        {
            get => _fAmpTld1MinW;
            set => SetProperty(ref _fAmpTld1MinW, value);
        }
        public Single AmpTld2MinW
        {
            get => _fAmpTld2MinW;
            set => SetProperty(ref _fAmpTld2MinW, value);
        }
        public Single AmpTld3MinW
        {
            get => _fAmpTld3MinW;
            set => SetProperty(ref _fAmpTld3MinW, value);
        }
        public Single AmpTld4MinW
        {
            get => _fAmpTld4MinW;
            set => SetProperty(ref _fAmpTld4MinW, value);
        }
        public Single AmpTld5MinW
        {
            get => _fAmpTld5MinW;
            set => SetProperty(ref _fAmpTld5MinW, value);
        }
        public Single AmpTld6MinW
        {
            get => _fAmpTld6MinW;
            set => SetProperty(ref _fAmpTld6MinW, value);
        }
        public Single AmpTld7MinW
        {
            get => _fAmpTld7MinW;
            set => SetProperty(ref _fAmpTld7MinW, value);
        }
        /// <summary>
        /// Utctime passes its text through unchanged in both directions.
        /// </summary>
        public String Utctime
        {
            get => _sUtctime;
            set => SetProperty(ref _sUtctime, value);
        }
        /// <summary>
        /// FlowRateV is a Single reading held apart from the FlowRateLow and FlowRateHigh flags.
        /// </summary>
        public Single FlowRateV
        {
            get => _flowrateV;
            set => SetProperty(ref _flowrateV, value);
        }
        public string SPMoveVis
        {
            get => _SPMoveVis;
            set => SetProperty(ref _SPMoveVis, value);
        }
        public string btnLoginMoveVis
        {
            get => _btnLoginMoveVis;
            set => SetProperty(ref _btnLoginMoveVis, value);
        }

        /// <summary>
        /// AmpIdi1 to AmpIdi7 are readings, and each index also has Set, SetW, Min, MinW, Max and
        /// MaxW properties, making 49 Idi properties in all.
        /// </summary>
        public Single AmpIdi1
        {
            get => _fAmpIdi1;
            set => SetProperty(ref _fAmpIdi1, value);
        }
        public Single AmpIdi2
        {
            get => _fAmpIdi2;
            set => SetProperty(ref _fAmpIdi2, value);
        }
        public Single AmpIdi3
        {
            get => _fAmpIdi3;
            set => SetProperty(ref _fAmpIdi3, value);
        }
        public Single AmpIdi4
        {
            get => _fAmpIdi4;
            set => SetProperty(ref _fAmpIdi4, value);
        }
        public Single AmpIdi5
        {
            get => _fAmpIdi5;
            set => SetProperty(ref _fAmpIdi5, value);
        }
        public Single AmpIdi6
        {
            get => _fAmpIdi6;
            set => SetProperty(ref _fAmpIdi6, value);
        }
        public Single AmpIdi7
        {
            get => _fAmpIdi7;
            set => SetProperty(ref _fAmpIdi7, value);
        }

        /// <summary>
        /// The Set values are separate from the readings, so AmpIdi1Set can differ from AmpIdi1
        /// without any warning here.
        /// </summary>
        public Single AmpIdi1Set
        {
            get => _fAmpIdi1Set;
            set => SetProperty(ref _fAmpIdi1Set, value);
        }
        public Single AmpIdi2Set
        {
            get => _fAmpIdi2Set;
            set => SetProperty(ref _fAmpIdi2Set, value);
        }
        public Single AmpIdi3Set
        {
            get => _fAmpIdi3Set;
            set => SetProperty(ref _fAmpIdi3Set, value);
        }
        public Single AmpIdi4Set
        {
            get => _fAmpIdi4Set;
            set => SetProperty(ref _fAmpIdi4Set, value);
        }
        public Single AmpIdi5Set
        {
            get => _fAmpIdi5Set;
            set => SetProperty(ref _fAmpIdi5Set, value);
        }
        public Single AmpIdi6Set
        {
            get => _fAmpIdi6Set;
            set => SetProperty(ref _fAmpIdi6Set, value);
        }
        public Single AmpIdi7Set
        {
            get => _fAmpIdi7Set;
            set => SetProperty(ref _fAmpIdi7Set, value);
        }
        /// <summary>
        /// The SetW values are stored independently of the Set values.
        /// </summary>
        public Single AmpIdi1SetW
        {
            get => _fAmpIdi1SetW;
            set => SetProperty(ref _fAmpIdi1SetW, value);
        }

        public Single AmpIdi2SetW
        {
            get => _fAmpIdi2SetW;
            set => SetProperty(ref _fAmpIdi2SetW, value);
        }
        public Single AmpIdi3SetW
        {
            get => _fAmpIdi3SetW;
            set => SetProperty(ref _fAmpIdi3SetW, value);
        }
        public Single AmpIdi4SetW
        {
            get => _fAmpIdi4SetW;
            set => SetProperty(ref _fAmpIdi4SetW, value);
        }
        public Single AmpIdi5SetW
        {
            get => _fAmpIdi5SetW;
            set => SetProperty(ref _fAmpIdi5SetW, value);
        }
        public Single AmpIdi6SetW
        {
            get => _fAmpIdi6SetW;
            set => SetProperty(ref _fAmpIdi6SetW, value);
        }
        public Single AmpIdi7SetW
        {
            get => _fAmpIdi7SetW;
            set => SetProperty(ref _fAmpIdi7SetW, value);
        }
        /// <summary>
        /// The Min values are not validated against the Max values.
        /// </summary>
        public Single AmpIdi1Min
        {
            get => _fAmpIdi1Min;
            set => SetProperty(ref _fAmpIdi1Min, value);
        }

        public Single AmpIdi2Min
        {
            get => _fAmpIdi2Min;
            set => SetProperty(ref _fAmpIdi2Min, value);
        }
        public Single AmpIdi3Min
        {
            get => _fAmpIdi3Min;
            set => SetProperty(ref _fAmpIdi3Min, value);
        }
        public Single AmpIdi4Min
        {
            get => _fAmpIdi4Min;
            set => SetProperty(ref _fAmpIdi4Min, value);
        }
        public Single AmpIdi5Min
        {
            get => _fAmpIdi5Min;
            set => SetProperty(ref _fAmpIdi5Min, value);
        }
        public Single AmpIdi6Min
        {
            get => _fAmpIdi6Min;
            set => SetProperty(ref _fAmpIdi6Min, value);
        }
        public Single AmpIdi7Min
        {
            get => _fAmpIdi7Min;
            set => SetProperty(ref _fAmpIdi7Min, value);
        }
        public Single AmpIdi1MinW
        {
            get => _fAmpIdi1MinW;
            set => SetProperty(ref _fAmpIdi1MinW, value);
        }

        public Single AmpIdi2MinW
        {
            get => _fAmpIdi2MinW;
            set => SetProperty(ref _fAmpIdi2MinW, value);
        }
        public Single AmpIdi3MinW
        {
            get => _fAmpIdi3MinW;
            set => SetProperty(ref _fAmpIdi3MinW, value);
        }
        public Single AmpIdi4MinW
        {
            get => _fAmpIdi4MinW;
            set => SetProperty(ref _fAmpIdi4MinW, value);
        }
        public Single AmpIdi5MinW
        {
            get => _fAmpIdi5MinW;
            set => SetProperty(ref _fAmpIdi5MinW, value);
        }
        public Single AmpIdi6MinW
        {
            get => _fAmpIdi6MinW;
            set => SetProperty(ref _fAmpIdi6MinW, value);
        }
        public Single AmpIdi7MinW
        {
            get => _fAmpIdi7MinW;
            set => SetProperty(ref _fAmpIdi7MinW, value);
        }

        /// <summary>
        /// SetProperty compares the Max values exactly, as Singles.
        /// </summary>
        public Single AmpIdi1Max
        {
            get => _fAmpIdi1Max;
            set => SetProperty(ref _fAmpIdi1Max, value);
        }
        public Single AmpIdi2Max
        {
            get => _fAmpIdi2Max;
            set => SetProperty(ref _fAmpIdi2Max, value);
        }
        public Single AmpIdi3Max
        {
            get => _fAmpIdi3Max;
            set => SetProperty(ref _fAmpIdi3Max, value);
        }
        public Single AmpIdi4Max
        {
            get => _fAmpIdi4Max;
            set => SetProperty(ref _fAmpIdi4Max, value);
        }
        public Single AmpIdi5Max
        {
            get => _fAmpIdi5Max;
            set => SetProperty(ref _fAmpIdi5Max, value);
        }
        public Single AmpIdi6Max
        {
            get => _fAmpIdi6Max;
            set => SetProperty(ref _fAmpIdi6Max, value);
        }
        public Single AmpIdi7Max
        {
            get => _fAmpIdi7Max;
            set => SetProperty(ref _fAmpIdi7Max, value);
        }
        public Single AmpIdi1MaxW
        {
            get => _fAmpIdi1MaxW;
            set => SetProperty(ref _fAmpIdi1MaxW, value);
        }

        public Single AmpIdi2MaxW
        {
            get => _fAmpIdi2MaxW;
            set => SetProperty(ref _fAmpIdi2MaxW, value);
        }
        public Single AmpIdi3MaxW
        {
            get => _fAmpIdi3MaxW;
            set => SetProperty(ref _fAmpIdi3MaxW, value);
        }
        public Single AmpIdi4MaxW
        {
            get => _fAmpIdi4MaxW;
            set => SetProperty(ref _fAmpIdi4MaxW, value);
        }
        public Single AmpIdi5MaxW
        {
            get => _fAmpIdi5MaxW;
            set => SetProperty(ref _fAmpIdi5MaxW, value);
        }
        public Single AmpIdi6MaxW
        {
            get => _fAmpIdi6MaxW;
            set => SetProperty(ref _fAmpIdi6MaxW, value);
        }
        public Single AmpIdi7MaxW
        {
            get => _fAmpIdi7MaxW;
            set => SetProperty(ref _fAmpIdi7MaxW, value);
        }

        /// <summary>
        /// AmpTk1 and AmpTk2 are readings; AmpTk1Set, AmpTk2Set and their W forms are separate
        /// values.
        /// </summary>
        public Single AmpTk1
        {
            get => _fAmpTk1;
            set => SetProperty(ref _fAmpTk1, value);
        }
        public Single AmpTk2
        {
            get => _fAmpTk2;
            set => SetProperty(ref _fAmpTk2, value);
        }
        public Single AmpTk1Set
        {
            get => _fAmpTk1Set;
            set => SetProperty(ref _fAmpTk1Set, value);
        }
        public Single AmpTk2Set
        {
            get => _fAmpTk2Set;
            set => SetProperty(ref _fAmpTk2Set, value);
        }
        public Single AmpTev
        {
            get => _fAmpTev;
            set => SetProperty(ref _fAmpTev, value);
        }
        public Single AmpTla
        {
            get => _fAmpTla;
            set => SetProperty(ref _fAmpTla, value);
        }
        /// <summary>
        /// AmpQs is a bool that notifies only when it flips; SetAmpQs is a separate plain field.
        /// </summary>
        public bool AmpQs
        {
            get => _bAmpQs;
            set => SetProperty(ref _bAmpQs, value);
        }
        /// <summary>
        /// AmpTk1W and AmpTk2W read and write _fAmpTk1SetW and _fAmpTk2SetW, so their notifications
        /// carry the names AmpTk1W and AmpTk2W, not names ending in SetW.
        /// </summary>
        public Single AmpTk1W
        {
            get => _fAmpTk1SetW;
            set => SetProperty(ref _fAmpTk1SetW, value);
        }
        public Single AmpTk2W
        {
            get => _fAmpTk2SetW;
            set => SetProperty(ref _fAmpTk2SetW, value);
        }

        /// <summary>
        /// AmpTevMax and AmpTevMaxW are separate values.
        /// </summary>
        public Single AmpTevMax
        {
            get => _fAmpTevMax;
            set => SetProperty(ref _fAmpTevMax, value);
        }
        public Single AmpTevMaxW
        {
            get => _fAmpTevMaxW;
            set => SetProperty(ref _fAmpTevMaxW, value);
        }

        /// <summary>
        /// The Tk1, Tk2 and Tla limits each come as Min, MinW, Max and MaxW, twelve properties in
        /// all, and nothing in these setters keeps a Min below its Max.
        /// </summary>
        public Single AmpTk1Min
        {
            get => _fAmpTk1Min;
            set => SetProperty(ref _fAmpTk1Min, value);
        }
        public Single AmpTk1MinW
        {
            get => _fAmpTk1MinW;
            set => SetProperty(ref _fAmpTk1MinW, value);
        }

        public Single AmpTk1Max
        {
            get => _fAmpTk1Max;
            set => SetProperty(ref _fAmpTk1Max, value);
        }
        public Single AmpTk1MaxW
        {
            get => _fAmpTk1MaxW;
            set => SetProperty(ref _fAmpTk1MaxW, value);
        }
        public Single AmpTk2Min
        {
            get => _fAmpTk2Min;
            set => SetProperty(ref _fAmpTk2Min, value);
        }
        public Single AmpTk2MinW
        {
            get => _fAmpTk2MinW;
            set => SetProperty(ref _fAmpTk2MinW, value);
        }

        public Single AmpTk2Max
        {
            get => _fAmpTk2Max;
            set => SetProperty(ref _fAmpTk2Max, value);
        }
        public Single AmpTk2MaxW
        {
            get => _fAmpTk2MaxW;
            set => SetProperty(ref _fAmpTk2MaxW, value);
        }

        public Single AmpTlaMin
        {
            get => _fAmpTlaMin;
            set => SetProperty(ref _fAmpTlaMin, value);
        }
        public Single AmpTlaMinW
        {
            get => _fAmpTlaMinW;
            set => SetProperty(ref _fAmpTlaMinW, value);
        }

        public Single AmpTlaMax
        {
            get => _fAmpTlaMax;
            set => SetProperty(ref _fAmpTlaMax, value);
        }
        public Single AmpTlaMaxW
        {
            get => _fAmpTlaMaxW;
            set => SetProperty(ref _fAmpTlaMaxW, value);
        }

        /// <summary>
        /// AmpMotorSta and AmpMotorStaW are UInt16 values held apart.
        /// </summary>
        public UInt16 AmpMotorSta
        {
            get => _uAmpMotorSta;
            set => SetProperty(ref _uAmpMotorSta, value);
        }
        
        public UInt16 AmpMotorStaW
        {
            get => _uAmpMotorStaW;
            set => SetProperty(ref _uAmpMotorStaW, value);
        }
       
   
        /// <summary>
        /// AmpDeviceMode and AmpDeviceModeW start false.
        /// </summary>
        public bool AmpDeviceMode
        {
            get => _bAmpDeviceMode;
            set => SetProperty(ref _bAmpDeviceMode, value);
        }
        public bool AmpDeviceModeW
        {
            get => _bAmpDeviceModeW;
            set => SetProperty(ref _bAmpDeviceModeW, value);
        }
        /// <summary>
        /// AmpMotorRead is a Single reading with no W partner.
        /// </summary>
        public Single AmpMotorRead
        {
            get => _fAmpMotorRead;
            set => SetProperty(ref _fAmpMotorRead, value);
        }

        /// <summary>
        /// AmpPwr and AmpPwrW are bools, and PowerS and PowerBT below are further independent
        /// values.
        /// </summary>
        public bool AmpPwr
        {
            get => _bAmpPwr;
            set => SetProperty(ref _bAmpPwr, value);
        }

        public bool AmpPwrW
        {
            get => _bAmpPwrW;
            set => SetProperty(ref _bAmpPwrW, value);
        }

        public bool PowerS
        {
            get => _bPowerS;
            set => SetProperty(ref _bPowerS, value);
        }
    
  
        public UInt16 PowerBT
        {
            get => _uPowerBT;
            set => SetProperty(ref _uPowerBT, value);
        }

        

        /// <summary>
        /// AmpSysSte returns 0x03 before its first assignment.
        /// </summary>
        public UInt16 AmpSysSte
        {
            get => _uAmpSysSte;
            set => SetProperty(ref _uAmpSysSte, value);
        }
        
        /// <summary>
        /// AmpCpldModeS, AmpCpldMode and AmpCpldModeW are independent, and AmpCpldModeStr is not
        /// rebuilt when any of them changes.
        /// </summary>
        public UInt16 AmpCpldModeS
        {
            get => _uAmpCpldModeS;
            set => SetProperty(ref _uAmpCpldModeS, value);
        }

        public UInt16 AmpCpldMode
        {
            get => _uAmpCpldMode;
            set => SetProperty(ref _uAmpCpldMode, value);
        }

        public UInt16 AmpCpldModeW
        {
            get => _uAmpCpldModeW;
            set => SetProperty(ref _uAmpCpldModeW, value);
        }

        /// <summary>
        /// AmpPwrMode and AmpGateMode each have W twins.
        /// </summary>
        public UInt16 AmpPwrMode
        {
            get => _uAmpPwrMode;
            set => SetProperty(ref _uAmpPwrMode, value);
        }

        public UInt16 AmpPwrModeW
        {
            get => _uAmpPwrModeW;
            set => SetProperty(ref _uAmpPwrModeW, value);
        }

        public UInt16 AmpGateMode
        {
            get => _uAmpGateMode;
            set => SetProperty(ref _uAmpGateMode, value);
        }

        public UInt16 AmpGateModeW
        {
            get => _uAmpGateModeW;
            set => SetProperty(ref _uAmpGateModeW, value);
        }
        
        /// <summary>
        /// AmpRfLevel and AmpRfLevelW are Singles; EnAmpRfLevel and ForeAmpRfLevel start as true
        /// and White.
        /// </summary>
        public Single AmpRfLevel
        {
            get => _fAmpRfLevel;
            set => SetProperty(ref _fAmpRfLevel, value);
        }

        public Single AmpRfLevelW
        {
            get => _fAmpRfLevelW;
            set => SetProperty(ref _fAmpRfLevelW, value);
        }
        public bool EnAmpRfLevel
        {
            get => _EnAmpRfLevel;
            set => SetProperty(ref _EnAmpRfLevel, value);
        }
        public string ForeAmpRfLevel
        {
            get => _ForeAmpRfLevel;
            set => SetProperty(ref _ForeAmpRfLevel, value);
        }
        
        /// <summary>
        /// Unlike the other setters, AmpFreq records a message whenever its value changes. The
        /// message goes to the SettingMsg of the instance reached through MainWindow.ls, which is
        /// this instance's own list only if the two are the same object.
        /// </summary>
        public Single AmpFreq
        {
            get => _fAmpFreq;
            set 
            { 
                // A message is added only when SetProperty reports a change, so assigning 20.0f
                // twice in a row adds one message, not two.
                if(SetProperty(ref _fAmpFreq, value)) 
                {
                    // The message is timestamped with DateTime.Now, which is local time.
                    // MainWindow.ls must already refer to an instance when the value first
                    // changes; otherwise this line throws NullReferenceException after the field
                    // has been updated.
                    MainWindow.ls.SettingMsg.Add(new AlarmMessage { Message = "Frequency set Success!", Appeared = System.DateTime.Now });
                    // The list is trimmed after each add: with 5 items, an add makes 6, which is
                    // above 5, so the oldest item at index 0 is removed and 5 remain.
                    if (MainWindow.ls.SettingMsg.Count > 5)
                    {
                       // Only one item is removed per change, so a list that already held 8 items
                       // from other writers goes to 9 and back to 8, not down to 5.
                       MainWindow.ls.SettingMsg.RemoveAt(0);
                    }
                }
            }
        }

        /// <summary>
        /// AmpFreqW is a plain notifying property and adds no message.
        /// </summary>
        public Single AmpFreqW
        {
            get => _fAmpFreqW;
            set => SetProperty(ref _fAmpFreqW, value);
        }
        /// <summary>
        /// EnFreq and ForeFreq start as true and White.
        /// </summary>
        public bool EnFreq
        {
            get => _EnFreq;
            set => SetProperty(ref _EnFreq, value);
        }
        public string ForeFreq
        {
            get => _ForeFreq;
            set => SetProperty(ref _ForeFreq, value);

        }
        public String AmpCpldModeStr
        {
            get => _sAmpCpldModeStr;
            set => SetProperty(ref _sAmpCpldModeStr, value);
        }
        /// <summary>
        /// AmpPowerCardinal and its W form are Singles held separately.
        /// </summary>
        public Single AmpPowerCardinal
        {
            get => _fAmpPowerCardinal;
            set => SetProperty(ref _fAmpPowerCardinal, value);
        }
        public Single AmpPowerCardinalW
        {
            get => _fAmpPowerCardinalW;
            set => SetProperty(ref _fAmpPowerCardinalW, value);
        }
        /// <summary>
        /// StandardFrequency is a ushort that returns 1 before any assignment.
        /// </summary>
        public ushort StandardFrequency
        {
            get => _uStandardFrequency;
            set => SetProperty(ref _uStandardFrequency, value);
        }
        #endregion 
        //upgrade branch start
        public UInt16 UpgType
        {
            // UpgType returns 1 until assigned, from the initialiser of _upgtype; UpgTypeR is a
            // separate string that starts null.
            get => _upgtype;
            set => SetProperty(ref _upgtype, value);
        }
        public String UpgTypeR
        {
            get => _upgtypeR;
            set => SetProperty(ref _upgtypeR, value);
        }
        #region File_Info
        /// <summary>
        /// path and Filename are independent strings, and Filename is not extracted from path here.
        /// </summary>
        public string path
        {
            get => _path;
            set => SetProperty(ref _path, value);
        }
        public string Filename
        {
            get => _filename;
            set => SetProperty(ref _filename, value);
        }
        /// <summary>
        /// FileNameToByte is not derived from Filename, so callers must assign both.
        /// </summary>
        public byte[] FileNameToByte { get => _FileNameToByte; set => SetProperty(ref _FileNameToByte, value); }
        #endregion File_Info
        #region Burnning
        /// <summary>
        /// BurnStep is an int with no range check here.
        /// </summary>
        public int BurnStep
        {
            get => _BurnStep;
            set => SetProperty(ref _BurnStep, value);
        }
        /// <summary>
        /// ReadSFVer, BurnEnable and BurnState are text that starts null, so BurnEnable holds any
        /// string rather than a bool.
        /// </summary>
        public String ReadSFVer { get => _ReadSFVer; set => SetProperty(ref _ReadSFVer, value); }
        public String BurnEnable { get => _BurnEnable; set => SetProperty(ref _BurnEnable, value); }
        public String BurnState { get => _BurnState; set => SetProperty(ref _BurnState, value); }
        #endregion Burnning
        //upgrade branch end
    }
}
