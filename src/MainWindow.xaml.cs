/*
 * Starts the application: loads the saved parameters into the shared LaserController and shows the
 * amplifier page. If the serial port opens, it also runs a background thread that polls the device
 * forever.
 */
using selvovel.pages;
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows;

namespace selvovel
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Shared by every page and dialog through MainWindow.ls; the communication thread writes
        /// to it as well.
        /// </summary>
        public static LaserController ls = new LaserController();
        public static MoveUpdate m_muSet = MoveUpdate.muIdle;

        private SerialPort _port;

        public MainWindow()
        {
            InitializeComponent();
            ls.OpenParam();
            frmMain.Navigate(new PageAmp());

            // port name from the first argument, else COM1
            string[] args = Environment.GetCommandLineArgs();
            try
            {
                _port = new SerialPort(args.Length > 1 ? args[1] : "COM1", 9600, Parity.None, 8, StopBits.One);
                // With these timeouts a silent device makes Poll's reads throw TimeoutException,
                // which Poll catches, instead of blocking the thread.
                _port.ReadTimeout = 500;
                _port.WriteTimeout = 500;
                _port.Open();
            }
            catch (Exception)
            {
                // no link: CommOk stays false
                return;
            }

            AmpLink link = new AmpLink(ls, _port.BaseStream);
            Thread thComm = new Thread(() =>
            {
                while (true)
                {
                    link.Poll();
                    // Derived after each poll from the freshly read MotorSta.
                    m_muSet = ls.MotorSta == 0 ? MoveUpdate.muIdle : MoveUpdate.muMoving;
                    Thread.Sleep(ls.CommDelay);
                }
            });
            // A background thread, so the endless loop does not keep the process alive after the
            // window closes.
            thComm.IsBackground = true;
            thComm.Start();
        }
    }
}
