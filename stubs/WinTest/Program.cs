// Stand-in for Win-Test, the contest logger: it broadcasts the score summary over UDP as Win-Test
// does with "Score broadcast on network" enabled, from a small contest log, every few seconds.
// Log: a first line with the contest, mode, category, overlay and power codes,
// then one QSO a line: band, mode, call, CQ zone, country prefix.
// Usage: WinTest <log> <address> <port>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace WinTest
{
    class Program
    {
        //the bands of the summary, in Win-Test's order
        static readonly string[] Bands = { "160", "80", "40", "20", "15", "10" };

        static void Main(string[] args)
        {
            using (UdpClient udp = new UdpClient())
            {
                udp.EnableBroadcast = true;
                while (true)
                {
                    //read the log again each time, so that new QSOs show up
                    foreach (string message in Summary(File.ReadAllLines(args[0])))
                    {
                        byte[] datagram = Encode("SUMMARY: \"STN1\" \"\" 0 " + message);
                        udp.Send(datagram, datagram.Length, args[1], int.Parse(args[2]));
                        Thread.Sleep(25);
                    }
                    Thread.Sleep(5000);
                }
            }
        }

        //the ID, HEADERS, ROW and SCORE messages of a log
        static List<string> Summary(string[] lines)
        {
            string[] codes = lines[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
            List<string[]> qsos = lines.Skip(1).Select(line => line.Split(' ', StringSplitOptions.RemoveEmptyEntries)).Where(fields => fields.Length >= 5 && Bands.Contains(fields[0])).ToList();
            //QSO column code: 2 SSB, 3 CW, 4 all modes; then zone (7) and country (10) multipliers
            string qsoColumn = codes[1] == "0" ? "3" : codes[1] == "1" ? "2" : "4";
            List<string> messages = new List<string>();
            messages.Add("\"ID\" 0 0 0 0 0 " + string.Join(" ", codes.Take(5)) + " 4");
            messages.Add("\"HEADERS\" 1 " + qsoColumn + " 7 10");
            int zones = 0;
            int countries = 0;
            foreach (string band in Bands)
            {
                List<string[]> onBand = qsos.Where(fields => fields[0] == band).ToList();
                if (onBand.Count > 0)
                {
                    //multipliers count once a band
                    int bandZones = onBand.Select(fields => fields[3]).Distinct().Count();
                    int bandCountries = onBand.Select(fields => fields[4]).Distinct().Count();
                    messages.Add("\"ROW\" 0 \"" + band + "\" " + onBand.Count + " " + bandZones + " " + bandCountries);
                    zones += bandZones;
                    countries += bandCountries;
                }
            }
            messages.Add("\"ROW\" 0 \"TOTAL\" " + qsos.Count + " " + zones + " " + countries);
            messages.Add("\"SCORE\" 0 0 " + qsos.Count * (zones + countries));
            return messages;
        }

        //ends a message as Win-Test does: a checksum byte (sum of the bytes, OR 0x80), then NUL
        static byte[] Encode(string message)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(message);
            byte[] datagram = new byte[bytes.Length + 2];
            byte sum = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                datagram[i] = bytes[i];
                sum += bytes[i];
            }
            datagram[bytes.Length] = (byte)(sum | 0x80);
            return datagram;
        }
    }
}
