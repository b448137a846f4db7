/*
 * Code-behind for a WPF page that edits amplifier, temperature, power and motor settings held on
 * the shared object MainWindow.ls. The constructor reads limits from FrequencyToBurst.xml and
 * binds each editable text box to a property of MainWindow.ls. Each binding has a range rule and a
 * LostFocus trigger, so typed values reach the shared object only when a box loses focus. The
 * click handlers change only MainWindow.ls: they set a Set... or B... request flag to true, some
 * after first writing a value, and nothing here ever sets a flag back to false. Motion requests
 * are raised only while MainWindow.m_muSet is muIdle, and homing and TK writes first pass through
 * a login or password dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Xml;

namespace selvovel.pages {
    /// <summary>
    /// PageAmp.xaml 的交互逻辑
    /// </summary>
    public partial class PageAmp : Page {
        /// <summary>
        /// Toggles the page height (F2)
        /// </summary>
        public static RoutedUICommand AppendPage = new RoutedUICommand("AppendPage", "AppendPage", typeof(PageAmp),
            new InputGestureCollection { new KeyGesture(Key.F2) });

        /// <summary>
        /// Runs in a fixed order: it loads the XAML, points the panels at MainWindow.ls, reads
        /// FrequencyToBurst.xml, then binds the boxes. A failure while reading the XML escapes the
        /// constructor, because only the last group of bindings is inside the try.
        /// </summary>
        public PageAmp() {
            InitializeComponent();
            // All six panels share one data context, the single MainWindow.ls instance, so this
            // page shows and edits the same state every other user of MainWindow.ls works with.
            stPnlMain.DataContext = MainWindow.ls;
            btnSwitch.DataContext = MainWindow.ls;
            spPwr.DataContext = MainWindow.ls;
            spTemp.DataContext = MainWindow.ls;
            spTempRange.DataContext = MainWindow.ls;
            grdErrMsg.DataContext = MainWindow.ls;

           

            XmlDocument xd = new XmlDocument();
            // The path is relative, so it is resolved against the process working directory. A
            // missing or malformed file throws here, outside the try below, and the page is not
            // built.
            xd.Load("FrequencyToBurst.xml");
            string strxPath_;
            strxPath_ = "/FreqToBur/LimitRange/AMP/Enable";
            XmlNodeList xn_ = xd.SelectNodes(strxPath_);
            List<UInt32> ulst = new List<uint>();
            foreach (XmlNode xnn_ in xn_) {
                // A node without a value attribute makes Attributes["value"] null, so reading
                // .Value throws NullReferenceException; a non-numeric value makes Convert.ToInt32
                // throw FormatException.
                ulst.Add((UInt32)Convert.ToInt32(xnn_.Attributes["value"].Value));
            }
            // Only the first Enable node is used; with no Enable node, ulst[0] throws
            // ArgumentOutOfRangeException. The value passes Int32 to UInt32 to UInt16, and in the
            // default unchecked context only the low 16 bits survive, e.g. 70000 becomes 4464
            // (70000 − 65536).
            MainWindow.ls.I67Enable = (UInt16)ulst[0];



            //读取xml中limitRange数据
            strxPath_ = "/FreqToBur/LimitRange/AMP/Range";
            // Each Range node appends one entry to both lists at the same position, so aMinLst[k]
            // and aMaxLst[k] always come from the same node, counted in document order from 0.
            xn_ = xd.SelectNodes(strxPath_);
            List<int> aMinLst = new List<int>();
            List<int> aMaxLst = new List<int>();
            // Each Range node needs both "min" and "max" attributes as integers. There must be at
            // least 16 nodes, or the unguarded indexing below throws. Indexes 11 to 17 sit inside
            // the try block, whose error is shown in a message box instead.
            foreach (XmlNode xnn_ in xn_) {
                aMinLst.Add(Convert.ToInt32(xnn_.Attributes["min"].Value));
                aMaxLst.Add(Convert.ToInt32(xnn_.Attributes["max"].Value));
            }


            //控制参数绑定
            //最大最小设定的参数绑定
            //idi
            InputRangeRuleF nIdilowermin = new InputRangeRuleF() { Min = aMinLst[2], Max = aMaxLst[2] };
            // Idi boxes 1 to 7 take their limits from Range nodes 2 to 8 in order: box n uses
            // index n + 1, e.g. txtIdi3SetW uses aMinLst[4] and aMaxLst[4].
            Binding nBindIdilowermin = new Binding(nameof(MainWindow.ls.AmpIdi1SetW));
            nBindIdilowermin.Source = MainWindow.ls;
            // With LostFocus the text is validated and written to MainWindow.ls only when the box
            // loses focus, not on each keystroke. If the rule rejects the text, WPF leaves the
            // source property unchanged and marks the box invalid. Every binding below repeats
            // this pattern.
            nBindIdilowermin.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            nBindIdilowermin.ValidationRules.Add(nIdilowermin);
            this.txtIdi1SetW.SetBinding(TextBox.TextProperty, nBindIdilowermin);

            InputRangeRuleF nIdi2lowermin = new InputRangeRuleF() { Min = aMinLst[3], Max = aMaxLst[3] };
            Binding nBindIdi2Lowermin = new Binding(nameof(MainWindow.ls.AmpIdi2SetW));
            nBindIdi2Lowermin.Source = MainWindow.ls;
            nBindIdi2Lowermin.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            nBindIdi2Lowermin.ValidationRules.Add(nIdi2lowermin);
            this.txtIdi2SetW.SetBinding(TextBox.TextProperty, nBindIdi2Lowermin);

            InputRangeRuleF nIdi3lowermin = new InputRangeRuleF() { Min = aMinLst[4], Max = aMaxLst[4] };
            Binding nBindIdi3Lowermin = new Binding(nameof(MainWindow.ls.AmpIdi3SetW));
            nBindIdi3Lowermin.Source = MainWindow.ls;
            nBindIdi3Lowermin.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            nBindIdi3Lowermin.ValidationRules.Add(nIdi3lowermin);
            this.txtIdi3SetW.SetBinding(TextBox.TextProperty, nBindIdi3Lowermin);

            InputRangeRuleF nIdi4lowermin = new InputRangeRuleF() { Min = aMinLst[5], Max = aMaxLst[5] };
            Binding nBindIdi4Lowermin = new Binding(nameof(MainWindow.ls.AmpIdi4SetW));
            nBindIdi4Lowermin.Source = MainWindow.ls;
            nBindIdi4Lowermin.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            nBindIdi4Lowermin.ValidationRules.Add(nIdi4lowermin);
            this.txtIdi4SetW.SetBinding(TextBox.TextProperty, nBindIdi4Lowermin);

            InputRangeRuleF nIdi5lowermin = new InputRangeRuleF() { Min = aMinLst[6], Max = aMaxLst[6] };
            Binding nBindIdi5Lowermin = new Binding(nameof(MainWindow.ls.AmpIdi5SetW));
            nBindIdi5Lowermin.Source = MainWindow.ls;
            nBindIdi5Lowermin.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            nBindIdi5Lowermin.ValidationRules.Add(nIdi5lowermin);
            this.txtIdi5SetW.SetBinding(TextBox.TextProperty, nBindIdi5Lowermin);

            InputRangeRuleF nIdi6lowermin = new InputRangeRuleF() { Min = aMinLst[7], Max = aMaxLst[7] };
            Binding nBindIdi6Lowermin = new Binding(nameof(MainWindow.ls.AmpIdi6SetW));
            nBindIdi6Lowermin.Source = MainWindow.ls;
            nBindIdi6Lowermin.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            nBindIdi6Lowermin.ValidationRules.Add(nIdi6lowermin);
            this.txtIdi6SetW.SetBinding(TextBox.TextProperty, nBindIdi6Lowermin);

            InputRangeRuleF nIdi7lowermin = new InputRangeRuleF() { Min = aMinLst[8], Max = aMaxLst[8] };
            Binding nBindIdi7Lowermin = new Binding(nameof(MainWindow.ls.AmpIdi7SetW));
            nBindIdi7Lowermin.Source = MainWindow.ls;
            nBindIdi7Lowermin.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            nBindIdi7Lowermin.ValidationRules.Add(nIdi7lowermin);
            this.txtIdi7SetW.SetBinding(TextBox.TextProperty, nBindIdi7Lowermin);

            //TEV
            InputRangeRuleF nTevLowerMax = new InputRangeRuleF() { Min = 10, Max = 60 };
            // TEV and TLA limits are fixed at 10 to 60 in code rather than read from the XML, so
            // editing the file does not change them.
            Binding nBindTevLowerMax = new Binding(nameof(MainWindow.ls.AmpTevMaxW));
            nBindTevLowerMax.Source = MainWindow.ls;
            nBindTevLowerMax.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            nBindTevLowerMax.ValidationRules.Add(nTevLowerMax);
            this.txtTevMaxW.SetBinding(TextBox.TextProperty, nBindTevLowerMax);
            //温度
            InputRangeRuleF nTk1LowerMax = new InputRangeRuleF() { Min = aMinLst[9], Max = aMaxLst[9] };
            // Tk1 takes its limits from Range node 9 and Tk2 from node 10.
            Binding nBindTk1LowerMax = new Binding(nameof(MainWindow.ls.AmpTk1MaxW));
            nBindTk1LowerMax.Source = MainWindow.ls;
            nBindTk1LowerMax.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            nBindTk1LowerMax.ValidationRules.Add(nTk1LowerMax);
            this.txtTk1MaxW.SetBinding(TextBox.TextProperty, nBindTk1LowerMax);

            // The same rule object nTk1LowerMax validates both the Tk1 maximum box and the Tk1
            // value box, so both accept the same range, and any later change to its Min or Max
            // would affect both.
            Binding nBindTk1Lower = new Binding(nameof(MainWindow.ls.AmpTk1W));
            nBindTk1Lower.Source = MainWindow.ls;
            nBindTk1Lower.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            nBindTk1Lower.ValidationRules.Add(nTk1LowerMax);
            this.txtTk1W.SetBinding(TextBox.TextProperty, nBindTk1Lower);


            InputRangeRuleF nTk2LowerMax = new InputRangeRuleF() { Min = aMinLst[10], Max = aMaxLst[10] };
            Binding nBindTk2LowerMax = new Binding(nameof(MainWindow.ls.AmpTk2MaxW));
            nBindTk2LowerMax.Source = MainWindow.ls;
            nBindTk2LowerMax.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            nBindTk2LowerMax.ValidationRules.Add(nTk2LowerMax);
            this.txtTk2MaxW.SetBinding(TextBox.TextProperty, nBindTk2LowerMax);

            // As with Tk1, one rule object, nTk2LowerMax, serves both the Tk2 maximum box and the
            // Tk2 value box.
            Binding nBindTk2Lower = new Binding(nameof(MainWindow.ls.AmpTk2W));
            nBindTk2Lower.Source = MainWindow.ls;
            nBindTk2Lower.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            nBindTk2Lower.ValidationRules.Add(nTk2LowerMax);
            this.txtTk2W.SetBinding(TextBox.TextProperty, nBindTk2Lower);
            //TLA
            InputRangeRuleF nTla1LowerMax = new InputRangeRuleF() { Min = 10, Max = 60 };
            Binding nBindTla1LowerMax = new Binding(nameof(MainWindow.ls.AmpTlaMaxW));
            nBindTla1LowerMax.Source = MainWindow.ls;
            nBindTla1LowerMax.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            nBindTla1LowerMax.ValidationRules.Add(nTla1LowerMax);
            this.txtTlaMaxW.SetBinding(TextBox.TextProperty, nBindTla1LowerMax);
            //TLD
            InputRangeRuleF nTldLowerMax = new InputRangeRuleF() { Min = 15, Max = 60 };
            // The boxes are listed from 1 to 7 so that loop index i maps to txtTLDs[i - 1].
            TextBox[] txtTLDs = new TextBox[] {
                txtTld1MaxW,txtTld2MaxW,txtTld3MaxW,txtTld4MaxW,
                txtTld5MaxW,txtTld6MaxW,txtTld7MaxW
            };
            for (int i = 1; i < 8; i++) {
                // Builds the property path from text, e.g. i = 4 gives "AmpTld4MaxW", which is
                // bound to txtTld4MaxW. Unlike the nameof paths above, a misspelt name is not
                // caught at compile time; a path that matches no property just fails at run time
                // without throwing.
                string strBind = string.Format("AmpTld{0:D}MaxW", i);
                Binding nBindTldLowerMax = new Binding(strBind);
                nBindTldLowerMax.Source = MainWindow.ls;
                nBindTldLowerMax.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                nBindTldLowerMax.ValidationRules.Add(nTldLowerMax);
                txtTLDs[i - 1].SetBinding(TextBox.TextProperty, nBindTldLowerMax);
            }


            TextBox[] txtTLDMins = new TextBox[] {
                txtTld1MinW,txtTld2MinW,txtTld3MinW,txtTld4MinW,
                txtTld5MinW,txtTld6MinW,txtTld7MinW
            };
            for (int i = 1; i < 8; i++) {
                string strBind = string.Format("AmpTld{0:D}MinW", i);
                Binding nBindTldLowerMin = new Binding(strBind);
                nBindTldLowerMin.Source = MainWindow.ls;
                nBindTldLowerMin.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                // The minimum boxes reuse the maximum boxes' rule object, so TLD minimums and
                // maximums all accept the same fixed 15 to 60 range.
                nBindTldLowerMin.ValidationRules.Add(nTldLowerMax);
                txtTLDMins[i - 1].SetBinding(TextBox.TextProperty, nBindTldLowerMin);
            }


            //Pow
            InputRangeRuleU nRfLower = new InputRangeRuleU() { Min = aMinLst[1], Max = aMaxLst[1] };
            // The RF level uses InputRangeRuleU instead of InputRangeRuleF, with limits from Range
            // node 1.
            Binding nBindRfLower = new Binding(nameof(MainWindow.ls.AmpRfLevelW));
            nBindRfLower.Source = MainWindow.ls;
            nBindRfLower.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            nBindRfLower.ValidationRules.Add(nRfLower);
            this.txtAmpRfLeveW.SetBinding(TextBox.TextProperty, nBindRfLower);

            // The power cardinal uses Range node 14 and the power set uses node 15.
            InputRangeRuleF nPowerCardinalLower = new InputRangeRuleF() { Min = aMinLst[14], Max = aMaxLst[14] };
            Binding nBindPowerCardinalLower = new Binding(nameof(MainWindow.ls.AmpPowerCardinalW));
            nBindPowerCardinalLower.Source = MainWindow.ls;
            nBindPowerCardinalLower.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            nBindPowerCardinalLower.ValidationRules.Add(nPowerCardinalLower);
            this.txtAmpPowerCardinalW.SetBinding(TextBox.TextProperty, nBindPowerCardinalLower);



            InputRangeRuleF nPowerSetLower = new InputRangeRuleF() { Min = aMinLst[15], Max = aMaxLst[15] };
            Binding nBindPowerSetLower = new Binding(nameof(MainWindow.ls.PowerSetW));
            nBindPowerSetLower.Source = MainWindow.ls;
            nBindPowerSetLower.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            nBindPowerSetLower.ValidationRules.Add(nPowerSetLower);
            this.txtPowerSetW.SetBinding(TextBox.TextProperty, nBindPowerSetLower);


            //move
            try {
                // The try covers only the six bindings from here on. If the XML has 16 or 17 Range
                // nodes, the first missing index throws and the message box appears. The bindings
                // before that index stay in effect, and those from it onward are never set. E.g.
                // with 17 nodes, indexes 11 to 16 bind, index 17 throws, and txtPulWCol is left
                // unbound with no tooltip.
                InputRangeRuleF nTransTimeLower = new InputRangeRuleF() { Min = aMinLst[11], Max = aMaxLst[11] };
                Binding nBindTransTimeLower = new Binding(nameof(MainWindow.ls.MotorTimeW));
                nBindTransTimeLower.Source = MainWindow.ls;
                nBindTransTimeLower.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                nBindTransTimeLower.ValidationRules.Add(nTransTimeLower);
                this.txtTransPointW.SetBinding(TextBox.TextProperty, nBindTransTimeLower);

                InputRangeRuleF nTransOneColumnsUpper = new InputRangeRuleF() { Min = aMinLst[12], Max = aMaxLst[12] };
                Binding nBindTransOneColumnsUpper = new Binding(nameof(MainWindow.ls.ColumnsMaxW));
                nBindTransOneColumnsUpper.Source = MainWindow.ls;
                nBindTransOneColumnsUpper.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                nBindTransOneColumnsUpper.ValidationRules.Add(nTransOneColumnsUpper);
                this.txtTransColumnsMax.SetBinding(TextBox.TextProperty, nBindTransOneColumnsUpper);

                InputRangeRuleF nTransOneDotUpper = new InputRangeRuleF() { Min = aMinLst[13], Max = aMaxLst[13] };
                Binding nBindTransOneDotUpper = new Binding(nameof(MainWindow.ls.DotsMaxW));
                nBindTransOneDotUpper.Source = MainWindow.ls;
                nBindTransOneDotUpper.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                nBindTransOneDotUpper.ValidationRules.Add(nTransOneDotUpper);
                this.txtTransDotsMax.SetBinding(TextBox.TextProperty, nBindTransOneDotUpper);

                InputRangeRuleU nPulseWidth = new InputRangeRuleU() { Min = aMinLst[16], Max = aMaxLst[16] };
                Binding nBindPulseWidth = new Binding(nameof(MainWindow.ls.Pul));
                nBindPulseWidth.Source = MainWindow.ls;
                nBindPulseWidth.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                nBindPulseWidth.ValidationRules.Add(nPulseWidth);
                this.txtPulW.SetBinding(TextBox.TextProperty, nBindPulseWidth);
                // The tooltip reads "范围是<min>到<max>", Chinese for "range is min to max"; e.g. min
                // 1 and max 100 give "范围是1到100".
                this.txtPulW.ToolTip = "范围是" + aMinLst[16].ToString() + "到" + aMaxLst[16].ToString();

                InputRangeRuleU nPulseWidthCol = new InputRangeRuleU() { Min = aMinLst[17], Max = aMaxLst[17] };
                Binding nBindPulseWidthCol = new Binding(nameof(MainWindow.ls.PulCol));
                nBindPulseWidthCol.Source = MainWindow.ls;
                nBindPulseWidthCol.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                nBindPulseWidthCol.ValidationRules.Add(nPulseWidthCol);
                this.txtPulWCol.SetBinding(TextBox.TextProperty, nBindPulseWidthCol);
                this.txtPulWCol.ToolTip = "范围是" + aMinLst[17].ToString() + "到" + aMaxLst[17].ToString();

            } catch (Exception ex) {
                // The caption is the file name. Once the box closes, the constructor returns
                // normally and the page still loads, with the remaining boxes unbound.
                MessageBox.Show(ex.Message, "FrequencyToBurst.xml");
            }
        }

        #region 放大器设定事件
        //设置Idi 下限
        private void BtnIdi1SetW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpIdi1W = true;
        /// <summary>
        /// Like BtnIdi1SetW_Click above, these Idi handlers only raise a request flag. The value
        /// itself is the bound property, which its text box updates on LostFocus.
        /// </summary>
        private void BtnIdi2SetW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpIdi2W = true;
        private void BtnIdi3SetW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpIdi3W = true;
        private void BtnIdi4SetW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpIdi4W = true;
        private void BtnIdi5SetW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpIdi5W = true;
        private void BtnIdi6SetW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpIdi6W = true;
        private void BtnIdi7SetW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpIdi7W = true;
        //TK设值
        private void BtnTk1MaxW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpTk1MaxW = true;
        private void BtnTk2MaxW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpTk2MaxW = true;

        /// <summary>
        /// Shared by both TK buttons. The password prompt appears on the first click of either one
        /// and never again for this page instance, because nothing sets the field back to true.
        /// </summary>
        bool clicktk1 = true;
        private void BtnTk1W_Click(object sender, RoutedEventArgs e)
        {
            if(clicktk1)
            {
                clicktk1 = false;
                // The dialog's return value is not checked. Whatever PassWord holds after it
                // closes is stored, and the state is set to WaitforWriteDone before the code
                // itself is assigned.
                PasswordVerification passwordVerification = new PasswordVerification();
                passwordVerification.Title = "TK Password Verification";
                passwordVerification.ShowDialog();

                MainWindow.ls.VerifyCodeStateClearTK = VerifyCodeState.WaitforWriteDone;
                MainWindow.ls.VerifyCodeClearTK = passwordVerification.PassWord;
            }
            // Raised on every click, including the first one, right after the password has been
            // stored.
            MainWindow.ls.SetAmpTk1W = true;
         }
        private void BtnTk2W_Click(object sender, RoutedEventArgs e)
        {
            // This is the same field that BtnTk1W_Click uses, so after a password is entered
            // through the Tk1 button, a Tk2 click goes straight to the request.
            if (clicktk1)
            {
                clicktk1 = false;
                PasswordVerification passwordVerification = new PasswordVerification();
                passwordVerification.Title = "TK Password Verification";
                passwordVerification.ShowDialog();

                MainWindow.ls.VerifyCodeStateClearTK = VerifyCodeState.WaitforWriteDone;
                MainWindow.ls.VerifyCodeClearTK = passwordVerification.PassWord;
            }
            MainWindow.ls.SetAmpTk2W = true;
        }

        //IDI设值
        private void BtnIdiMaxW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetIdiMaxW = true;
        //TEV设值
        private void BtnTevMaxW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpTevMaxW = true;

        //TLA设值
        private void BtnTlaSetW_Click(object sender, RoutedEventArgs e) {
        }
        /// <summary>
        /// Only the maximum has a working button here; the TLA value handler above raises nothing.
        /// </summary>
        private void BtnTlaMaxW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpTlaMaxW = true;
        //TLD设值
        private void BtnTld1MinW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpTld1MinW = true;
        private void BtnTld2MinW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpTld2MinW = true;
        private void BtnTld3MinW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpTld3MinW = true;
        private void BtnTld4MinW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpTld4MinW = true;
        private void BtnTld5MinW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpTld5MinW = true;
        private void BtnTld6MinW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpTld6MinW = true;
        private void BtnTld7MinW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpTld7MinW = true;
        private void BtnTld1MaxW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpTld1MaxW = true;
        private void BtnTld2MaxW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpTld2MaxW = true;
        private void BtnTld3MaxW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpTld3MaxW = true;
        private void BtnTld4MaxW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpTld4MaxW = true;
        private void BtnTld5MaxW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpTld5MaxW = true;
        private void BtnTld6MaxW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpTld6MaxW = true;
        private void BtnTld7MaxW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpTld7MaxW = true;
        private void Dio_Click(object sender, RoutedEventArgs e) {

        }

        private void QsExt_Click(object sender, RoutedEventArgs e) {

        }

        private void Qs_Click(object sender, RoutedEventArgs e) {
            MainWindow.ls.SetQs = true;
        }
        private void Sht_Click(object sender, RoutedEventArgs e) {

        }
        private void btnRst_Click(object sender, RoutedEventArgs e) {
            MainWindow.ls.SetRst = true;
        }
        //设定FPS
        private void BtnFpsW_Click(object sender, RoutedEventArgs e) {

        }
        //设置FPL
        private void BtnFplW_Click(object sender, RoutedEventArgs e) {

        }
        //针对GM
        private void BtnGateModeW_Click(object sender, RoutedEventArgs e) {

        }
        //设置Modu
        private void BtnModuSelW_Click(object sender, RoutedEventArgs e) {

        }
        //MoveF
        private void BtnMoveF_Click(object sender, RoutedEventArgs e) {
            // While m_muSet is anything other than muIdle, the click is dropped silently, with no
            // message and nothing queued. The other move handlers on this page use the same gate.
            if (MainWindow.m_muSet == MoveUpdate.muIdle) {
                MainWindow.ls.BAmpMoveF = true;
            }
        }

        //MoveB
        private void BtnMoveB_Click(object sender, RoutedEventArgs e) {
            if (MainWindow.m_muSet == MoveUpdate.muIdle) {
                MainWindow.ls.BAmpMoveB = true;
            }
        }

        //Motor Zero
        private void BtnMotorZero_Click(object sender, RoutedEventArgs e) {

            // Homing always requires a fresh login unless the user level is already ulZero. At
            // ulZero, the login is skipped.
            if (MainWindow.ls.UserLevel != UsrLvl.ulZero) {

                //登录
                WinLogin dlg;
                // Shown on every homing click unless the level is already ulZero. The dialog is
                // modal, so the level check below runs only after it closes.
                dlg = new WinLogin();
                dlg.Title = "User Login";
                dlg.ShowDialog();
            }

            // The level is read again after the dialog, so whatever level the dialog left in place
            // applies to this same click.
            if (MainWindow.ls.UserLevel == UsrLvl.ulZero) {
                if (MainWindow.m_muSet == MoveUpdate.muIdle) {
                    // The homing request is raised only when the level is ulZero and the
                    // motor is idle. The level is then lowered to ulMove, so every further
                    // homing needs a new login. If the motor was busy, the level stays at
                    // ulZero and the next click raises the request without a new login.
                    MainWindow.ls.BAmpMotorZero = true;
                    MainWindow.ls.UserLevel = UsrLvl.ulMove;
                }
            }
        }

        //MicroMoveF
        private void BtnMicroMoveSetP_Click(object sender, RoutedEventArgs e) {
            if (MainWindow.m_muSet == MoveUpdate.muIdle) {
                // The microstep requests are gated the same way as the full moves, on m_muSet
                // being muIdle.
                MainWindow.ls.BAmpMicroMoveF = true;
            }
        }

        //MicroMoveB
        private void BtnMicroMoveSetN_Click(object sender, RoutedEventArgs e) {
            if (MainWindow.m_muSet == MoveUpdate.muIdle) {
                MainWindow.ls.BAmpMicroMoveB = true;
            }
        }
        //电机设置
        private void BtnMotorStaW_Click(object sender, RoutedEventArgs e) => MainWindow.ls.SetAmpMotorSta = true;
        //系统启动
        private void BtnSysStart_Click(object sender, RoutedEventArgs e) {
            // The desired state is written before the request flag, so AmpPwrW already holds true
            // when SetAmpPwr turns true.
            MainWindow.ls.AmpPwrW = true;
            MainWindow.ls.SetAmpPwr = true;
        }
        //系统关闭
        private void BtnSysClose_Click(object sender, RoutedEventArgs e) {
            // The same order as start, with false as the value, and the same SetAmpPwr flag
            // raised.
            MainWindow.ls.AmpPwrW = false;
            MainWindow.ls.SetAmpPwr = true;
        }
        //附加页界面
        private void AppendPage_Click(object sender, ExecutedRoutedEventArgs e) {
            // Toggles the height between 600 and 660. Any other height, e.g. 700, goes to 600, and
            // the next call then gives 660.
            if (this.Height == 600)
                this.Height = 660;
            else
                this.Height = 600;
        }

        private void AppendPage_CanExecute(object sender, CanExecuteRoutedEventArgs e) {
            // Always executable, so F2 works whenever the command is routed to this page.
            e.CanExecute = true;
        }

        private void AppendPage_Executed(object sender, ExecutedRoutedEventArgs e) {
            // Reuses the click handler. The null event arguments do no harm, because
            // AppendPage_Click reads neither of its parameters.
            AppendPage_Click(this,null);
        }

        /// <summary>
        /// The per-channel Idi maximum and minimum handlers follow the same pattern: each raises
        /// one flag and writes no value.
        /// </summary>
        private void BtnIdi1MaxW_Click(object sender, RoutedEventArgs e)
            => MainWindow.ls.SetAmpIdi1MaxW = true;
        private void BtnIdi2MaxW_Click(object sender, RoutedEventArgs e)
            => MainWindow.ls.SetAmpIdi2MaxW = true;
        private void BtnIdi3MaxW_Click(object sender, RoutedEventArgs e)
            => MainWindow.ls.SetAmpIdi3MaxW = true;
        private void BtnIdi4MaxW_Click(object sender, RoutedEventArgs e)
            => MainWindow.ls.SetAmpIdi4MaxW = true;
        private void BtnIdi5MaxW_Click(object sender, RoutedEventArgs e)
            => MainWindow.ls.SetAmpIdi5MaxW = true;
        private void BtnIdi6MaxW_Click(object sender, RoutedEventArgs e)
            => MainWindow.ls.SetAmpIdi6MaxW = true;
        private void BtnIdi7MaxW_Click(object sender, RoutedEventArgs e)
            => MainWindow.ls.SetAmpIdi7MaxW = true;


        private void BtnIdi1MinW_Click(object sender, RoutedEventArgs e)
            => MainWindow.ls.SetAmpIdi1MinW = true;
        private void BtnIdi2MinW_Click(object sender, RoutedEventArgs e)
            => MainWindow.ls.SetAmpIdi2MinW = true;
        private void BtnIdi3MinW_Click(object sender, RoutedEventArgs e)
            => MainWindow.ls.SetAmpIdi3MinW = true;
        private void BtnIdi4MinW_Click(object sender, RoutedEventArgs e)
            => MainWindow.ls.SetAmpIdi4MinW = true;
        private void BtnIdi5MinW_Click(object sender, RoutedEventArgs e)
            => MainWindow.ls.SetAmpIdi5MinW = true;
        private void BtnIdi6MinW_Click(object sender, RoutedEventArgs e)
            => MainWindow.ls.SetAmpIdi6MinW = true;
        private void BtnIdi7MinW_Click(object sender, RoutedEventArgs e)
            => MainWindow.ls.SetAmpIdi7MinW = true;

        private void BtnCpldModeW_Click(object sender, RoutedEventArgs e) {
            // The combo box index is used directly as the mode code. With no selection,
            // SelectedIndex is -1, which the default unchecked cast turns into 65535.
            MainWindow.ls.AmpCpldModeW = (UInt16)this.cmbCpldModeW.SelectedIndex;
            MainWindow.ls.SetAmpCpldMode = true;
        }

        private void BtnAmpPwrModeW_Click(object sender, RoutedEventArgs e) {
            // The selected index is used directly as the mode code, as in BtnCpldModeW_Click.
            MainWindow.ls.AmpPwrModeW = (UInt16)this.cmbPwrModeW.SelectedIndex;
            MainWindow.ls.SetAmpPwrMode = true;
        }

        private void BtnAmpRfLevelW_Click(object sender, RoutedEventArgs e)
            => MainWindow.ls.SetAmpRfLevel = true;


        private void BtnLightClose_Click(object sender, RoutedEventArgs e) {
            // Writes fixed mode codes into the same AmpCpldModeW that BtnCpldModeW_Click fills
            // from its combo box, so whichever of these buttons was pressed last sets the value
            // sent with SetAmpCpldMode.
            MainWindow.ls.AmpCpldModeW = 2;
            MainWindow.ls.SetAmpCpldMode = true;
        }

        private void BtnLightOpen_Click(object sender, RoutedEventArgs e) {
            MainWindow.ls.AmpCpldModeW = 3;
            MainWindow.ls.SetAmpCpldMode = true;
        }

        private void btnAmpGateModeW_Click(object sender, RoutedEventArgs e)
            => MainWindow.ls.SetAmpGateMode = true;

        private void btnUV_Click(object sender, RoutedEventArgs e) {
            // btnUV, btnGR and btnIR write motor state codes 0, 1 and 2 before raising
            // SetAmpMotorSta. BtnMotorStaW_Click raises the same flag with whatever code
            // AmpMotorStaW already holds.
            MainWindow.ls.AmpMotorStaW = 0;
            MainWindow.ls.SetAmpMotorSta = true;
        }

        private void btnGR_Click(object sender, RoutedEventArgs e) {
            MainWindow.ls.AmpMotorStaW = 1;
            MainWindow.ls.SetAmpMotorSta = true;
        }

        private void btnIR_Click(object sender, RoutedEventArgs e) {
            MainWindow.ls.AmpMotorStaW = 2;
            MainWindow.ls.SetAmpMotorSta = true;
        }       

        private void btnAmpPowerCardinalW_Click(object sender, RoutedEventArgs e)
            => MainWindow.ls.SetAmpPowerCardinal = true;

        private void btnPowerSetW_Click(object sender, RoutedEventArgs e)
            => MainWindow.ls.SetPowerW = true;

        private void btnLoginMove_Click(object sender, RoutedEventArgs e) {

            //登录
            WinLogin dlg;
            dlg = new WinLogin();
            dlg.Title = "User Login";
            dlg.ShowDialog();

            // Only ulMove reveals the move panel. Any other level after the dialog, ulZero
            // included, leaves both visibility strings as they were. The visibility values are
            // passed as strings.
            if (MainWindow.ls.UserLevel == UsrLvl.ulMove) {
                MainWindow.ls.SPMoveVis = "Visible";
                MainWindow.ls.btnLoginMoveVis = "Hidden";

            }
        }

        /// <summary>
        /// MotorTimeW is the property txtTransPointW edits, within Range node 11 limits.
        /// </summary>
        private void btnTransPointW_Click(object sender, RoutedEventArgs e)
            => MainWindow.ls.SetMotorTime = true;

        private void BtnMoveColF_Click(object sender, RoutedEventArgs e) {
            // The column moves use the same muIdle gate as the row moves above.
            if (MainWindow.m_muSet == MoveUpdate.muIdle) {
                MainWindow.ls.BMoveColF = true;
            }
        }

        private void BtnMoveColB_Click(object sender, RoutedEventArgs e) {
            if (MainWindow.m_muSet == MoveUpdate.muIdle) {
                MainWindow.ls.BMoveColB = true;
            }
        }

        private void BtnMicroMoveSetColP_Click(object sender, RoutedEventArgs e) {
            if (MainWindow.m_muSet == MoveUpdate.muIdle) {
                MainWindow.ls.BMicroMoveColF = true;
            }
        }

        private void BtnMicroMoveSetColN_Click(object sender, RoutedEventArgs e) {
            if (MainWindow.m_muSet == MoveUpdate.muIdle) {
                MainWindow.ls.BMicroMoveColB = true;
            }
        }

        private void btnTransColumnsMax_Click(object sender, RoutedEventArgs e) {
            // Raises the request for ColumnsMaxW, which txtTransColumnsMax edits within Range node
            // 12 limits. The dots handler below does the same for DotsMaxW with node 13.
            MainWindow.ls.SetColumnsMax = true;
        }

        private void btnTransDotsMax_Click(object sender, RoutedEventArgs e) {
            MainWindow.ls.SetDotsMax = true;
        }
        #endregion




    }
}
