/*
 * Mirrors a LaserController onto a Modbus RTU device through reflection. The constructor builds a
 * table of entries, each tying a register to a boolean request field, the words to write and a
 * property that receives the read-back value. Each Poll first writes a pending TK verify code,
 * then writes every entry whose request field is true and clears that field. It then reads
 * registers 100 to 171 in one request, sets each entry's property and reports the outcome in
 * WriteErr, ReadErr and CommOk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace selvovel
{
    /// <summary>
    /// The link to the amplifier: each Poll() writes the requests raised on a LaserController
    /// and reads the device's values back into it.
    /// </summary>
    public class AmpLink
    {
        /// <summary>
        /// One register: the request flag, the words it writes and the property read back into
        /// </summary>
        private class Entry
        {
            public UInt16 Register;
            /// <summary>
            /// Boolean field on the controller that raises a write; null makes the entry read-only,
            /// so Poll never calls Words for it.
            /// </summary>
            public FieldInfo Flag;
            /// <summary>
            /// Produces the words written from Register onward; two words fill two consecutive
            /// registers, as the move commands do at 181 and 182.
            /// </summary>
            public Func<UInt16[]> Words;
            /// <summary>
            /// Property set from the read block on each Poll; null for command entries, whose
            /// registers lie outside 100 to 171.
            /// </summary>
            public PropertyInfo Read;
        }

        private readonly LaserController _ls;
        private readonly ModbusRtu _modbus;
        /// <summary>
        /// Poll walks this list in order, so if several entries sharing register 181 are raised in
        /// one cycle, each is written in turn and the last one's code stays in the register.
        /// </summary>
        private readonly List<Entry> _entries = new List<Entry>();

        public AmpLink(LaserController ls, Stream stream)
        {
            _ls = ls;
            _modbus = new ModbusRtu(stream);

            // Each call names the request field, the property whose value is written and the
            // property that receives the read-back. A misspelt flag or read name yields null and
            // that part is skipped without error, while a misspelt write name throws once the flag
            // is raised.
            Add(100, "SetAmpPwr", "AmpPwrW", "AmpPwr");
            Add(101, "SetAmpCpldMode", "AmpCpldModeW", "AmpCpldMode");
            Add(102, "SetAmpPwrMode", "AmpPwrModeW", "AmpPwrMode");
            Add(103, "SetAmpRfLevel", "AmpRfLevelW", "AmpRfLevel");
            Add(104, "SetAmpPowerCardinal", "AmpPowerCardinalW", "AmpPowerCardinal");
            Add(105, "SetPowerW", "PowerSetW", "PowerSet");
            Add(106, "SetAmpTevMaxW", "AmpTevMaxW", "AmpTevMax");
            Add(107, "SetAmpTlaMaxW", "AmpTlaMaxW", "AmpTlaMax");
            // With i = 1 and 2, the TK maxima land at 108 and 109 and the TK settings at 110 and
            // 111.
            for (int i = 1; i < 3; i++)
            {
                Add((UInt16)(107 + i), string.Format("SetAmpTk{0:D}MaxW", i), string.Format("AmpTk{0:D}MaxW", i), string.Format("AmpTk{0:D}Max", i));
                Add((UInt16)(109 + i), string.Format("SetAmpTk{0:D}W", i), string.Format("AmpTk{0:D}W", i), string.Format("AmpTk{0:D}Set", i));
            }
            Add(112, "SetMotorTime", "MotorTimeW", "MotorTime");
            Add(113, "SetColumnsMax", "ColumnsMaxW", "ColumnsMax");
            Add(114, "SetDotsMax", "DotsMaxW", "DotsMax");
            // channels 1 to 7
            for (int i = 1; i < 8; i++)
            {
                // Each channel takes one register in each of five tens: channel 3, for example,
                // uses 123, 133, 143, 153 and 163.
                Add((UInt16)(120 + i), string.Format("SetAmpIdi{0:D}W", i), string.Format("AmpIdi{0:D}SetW", i), string.Format("AmpIdi{0:D}Set", i));
                Add((UInt16)(130 + i), string.Format("SetAmpIdi{0:D}MinW", i), string.Format("AmpIdi{0:D}MinW", i), string.Format("AmpIdi{0:D}Min", i));
                Add((UInt16)(140 + i), string.Format("SetAmpIdi{0:D}MaxW", i), string.Format("AmpIdi{0:D}MaxW", i), string.Format("AmpIdi{0:D}Max", i));
                Add((UInt16)(150 + i), string.Format("SetAmpTld{0:D}MinW", i), string.Format("AmpTld{0:D}MinW", i), string.Format("AmpTld{0:D}Min", i));
                Add((UInt16)(160 + i), string.Format("SetAmpTld{0:D}MaxW", i), string.Format("AmpTld{0:D}MaxW", i), string.Format("AmpTld{0:D}Max", i));
            }
            // Read-only entries: with no request field, the null write name is never used.
            Add(170, null, null, "ServiceTime");
            Add(171, null, null, "MotorSta");

            // Command entries have no read property, so nothing is read back for them.
            Add(180, "SetRst", () => new UInt16[] { 1 });
            // motion command code at 181, pulses at 182
            Add(181, "BAmpMoveF", () => new UInt16[] { 1, 0 });
            Add(181, "BAmpMoveB", () => new UInt16[] { 2, 0 });
            Add(181, "BAmpMotorZero", () => new UInt16[] { 3, 0 });
            // Pul is read when the flag is handled, not when the entry is built, so the pulse
            // count current at that cycle is sent.
            Add(181, "BAmpMicroMoveF", () => new UInt16[] { 4, _ls.Pul });
            Add(181, "BAmpMicroMoveB", () => new UInt16[] { 5, _ls.Pul });
            Add(181, "BMoveColF", () => new UInt16[] { 6, 0 });
            Add(181, "BMoveColB", () => new UInt16[] { 7, 0 });
            Add(181, "BMicroMoveColF", () => new UInt16[] { 8, _ls.PulCol });
            Add(181, "BMicroMoveColB", () => new UInt16[] { 9, _ls.PulCol });
        }

        /// <summary>
        /// A register whose flag writes the value of the property write and whose value is read
        /// back into the property read; either name may be null
        /// </summary>
        private void Add(UInt16 register, string flag, string write, string read)
        {
            // Looked up once; the lambda captures it and reads the controller's current value each
            // time the flag is handled.
            PropertyInfo value = write == null ? null : typeof(LaserController).GetProperty(write);
            _entries.Add(new Entry
            {
                Register = register,
                Flag = flag == null ? null : typeof(LaserController).GetField(flag),
                Words = () => new UInt16[] { ToWord(value.GetValue(_ls)) },
                Read = typeof(LaserController).GetProperty(read)
            });
        }

        /// <summary>
        /// A register whose flag writes the given words
        /// </summary>
        private void Add(UInt16 register, string flag, Func<UInt16[]> words)
        {
            _entries.Add(new Entry { Register = register, Flag = typeof(LaserController).GetField(flag), Words = words });
        }

        /// <summary>
        /// One cycle: the TK verify code, then every raised request, then the read-back
        /// </summary>
        public void Poll()
        {
            // Stays true only if both the write stage and the read stage finish without an IO or
            // timeout error.
            bool ok = true;
            try
            {
                if (_ls.VerifyCodeStateClearTK == VerifyCodeState.WaitforWriteDone)
                {
                    // Written before any flagged entry, so the device has the code before a TK
                    // setting sent in the same cycle; the state moves to WriteDone only after this
                    // write returns.
                    Write(4106, _ls.VerifyCodeClearTK);
                    _ls.VerifyCodeStateClearTK = VerifyCodeState.WriteDone;
                }
                // A failed write jumps to the catch and skips the remaining entries; the failed
                // flag and those not yet reached stay raised and are retried next cycle.
                foreach (Entry en in _entries)
                {
                    // the flag is cleared only once the device has answered
                    if (en.Flag != null && (bool)en.Flag.GetValue(_ls))
                    {
                        Write(en.Register, en.Words());
                        en.Flag.SetValue(_ls, false);
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is TimeoutException)
            {
                _ls.WriteErr = true;
                ok = false;
            }

            // A separate try, so the read-back still runs after a failed write.
            try
            {
                // The index is register − 100, so 131 maps to words[31]; any entry with a read
                // property must lie between 100 and 171 or the index runs past the array.
                UInt16[] words = _modbus.ReadHoldingRegisters(100, 72);
                foreach (Entry en in _entries)
                {
                    if (en.Read != null)
                        en.Read.SetValue(_ls, FromWord(words[en.Register - 100], en.Read.PropertyType));
                }
                _ls.ReadErr = false;
            }
            catch (Exception ex) when (ex is IOException || ex is TimeoutException)
            {
                _ls.ReadErr = true;
                ok = false;
            }
            _ls.CommOk = ok;
        }

        private void Write(UInt16 register, UInt16[] words)
        {
            _modbus.WriteRegisters(register, words);
            // Any successful write clears WriteErr, so one answered write after a failure resets
            // it.
            _ls.WriteErr = false;
        }

        /// <summary>
        /// Single travels times ten, UInt16 as it is, bool as 0 or 1
        /// </summary>
        private static UInt16 ToWord(object value)
        {
            // Rounded, not truncated: 2.5f becomes 25 and 35f becomes 350.
            if (value is Single f)
                return (UInt16)Math.Round(f * 10);
            if (value is bool b)
                return (UInt16)(b ? 1 : 0);
            // Any other value must be a boxed UInt16, since unboxing to a different type throws.
            return (UInt16)value;
        }

        private static object FromWord(UInt16 word, Type type)
        {
            // Inverse of ToWord: 25 becomes 2.5f.
            if (type == typeof(Single))
                return word / 10f;
            if (type == typeof(bool))
                return word != 0;
            // Other property types receive the boxed UInt16 as it is.
            return word;
        }
    }
}
