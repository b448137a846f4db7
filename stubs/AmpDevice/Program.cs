// Stand-in for the laser amplifier, not the device: a Modbus RTU slave 1 on the serial port
// named by the first argument (9600 8N1) that stores what is written and answers reads from it.
using System;
using System.IO.Ports;

if (args.Length < 1)
{
    Console.WriteLine("usage: AmpDevice <port>");
    return 1;
}
SerialPort port = new SerialPort(args[0], 9600, Parity.None, 8, StopBits.One);
port.Open();
Console.WriteLine("AmpDevice stand-in on " + args[0]);
new AmpDevice.Slave { Log = Console.Out }.Serve(port.BaseStream);
return 0;
