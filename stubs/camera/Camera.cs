// Stand-in for the network camera, a device that no machine here has. It is not the camera's
// firmware: it listens on the address it is given (port 80) and answers libSpiderCtrl.so's small
// line protocol (see README.md). Its channels and trigger setup are the plain settings of
// camera.conf, each of which a "key=value" argument can override. It renders a picture for each
// channel that changes from frame to frame, streams it uncompressed at the channel's rate, sends
// a captured picture to its trigger server on a software trigger and measures its brightness.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Camera
{
    class Channel
    {
        public string Codec;
        public int Width, Height, Fps;
    }

    class ParamSet
    {
        public string Id;
        public uint Gain, Shutter, Increment;
    }

    static class Program
    {
        static readonly Dictionary<string, string> settings = new Dictionary<string, string>();
        static readonly List<Channel> channels = new List<Channel>();
        static readonly List<ParamSet> paramSets = new List<ParamSet>();
        static readonly DateTime started = DateTime.UtcNow;
        static readonly object drawLock = new object();
        static int triggerCount;

        static void Main(string[] args)
        {
            string conf = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "camera.conf");
            foreach (string line in File.ReadAllLines(conf))
                Set(line);
            foreach (string arg in args)
                Set(arg);
            for (int i = 0; settings.ContainsKey("channel" + i); i++)
            {
                string[] f = settings["channel" + i].Split(' ');
                channels.Add(f[0] == "off" ? null : new Channel { Codec = f[0], Width = int.Parse(f[1]), Height = int.Parse(f[2]), Fps = int.Parse(f[3]) });
            }
            for (int i = 0; i < int.Parse(settings["param_sets"]); i++)
                paramSets.Add(new ParamSet { Id = "set" + (i + 1), Gain = (uint)(100 + 10 * i), Shutter = (uint)(1000 * (i + 1)), Increment = 1 });

            var listener = new TcpListener(IPAddress.Parse(settings["address"]), int.Parse(settings["port"]));
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            Console.WriteLine("camera listening on " + listener.LocalEndpoint);
            for (;;)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Set(string line)
        {
            int eq = line.IndexOf('=');
            if (line.StartsWith("#") || eq < 0)
                return;
            settings[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
        }

        static void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    string request = ReadLine(stream);
                    if (request != null)
                        Answer(stream, request.Split(' '), ((IPEndPoint)client.Client.LocalEndPoint).Address);
                }
                catch (IOException) { }
                catch (SocketException) { }
            }
        }

        static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            for (;;)
            {
                int c = stream.ReadByte();
                if (c < 0)
                    return null;
                if (c == '\n')
                    return line.ToString().TrimEnd('\r');
                line.Append((char)c);
            }
        }

        static void Reply(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text + "\n");
            stream.Write(bytes, 0, bytes.Length);
        }

        static Channel FindChannel(string number)
        {
            int n;
            return int.TryParse(number, out n) && n >= 0 && n < channels.Count ? channels[n] : null;
        }

        static void Answer(Stream stream, string[] req, IPAddress local)
        {
            Channel ch;
            switch (req[0])
            {
                case "HELLO":
                    Reply(stream, "OK");
                    return;
                case "COUNT":
                    Reply(stream, "OK " + channels.Count);
                    return;
                case "INFO":
                    if ((ch = FindChannel(req[1])) == null) { Reply(stream, "ERR index"); return; }
                    Reply(stream, string.Format("OK {0} {1} {2} {3} ch{4}", ch.Codec, ch.Width, ch.Height, ch.Fps, req[1]));
                    return;
                case "URL":
                    if (FindChannel(req[1]) == null) { Reply(stream, "ERR index"); return; }
                    Reply(stream, string.Format("OK rtsp://{0}:{1}/ch/{2}", local, settings["port"], req[1]));
                    return;
                case "RTSP": // RTSP /ch/<n> udp|tcp: both travel on this connection
                    if (!req[1].StartsWith("/ch/") || (ch = FindChannel(req[1].Substring(4))) == null) { Reply(stream, "ERR index"); return; }
                    Stream(stream, ch);
                    return;
                case "HTTP": // the camera's HTTP port streams mjpeg channels only
                    if ((ch = FindChannel(req[1])) == null) { Reply(stream, "ERR index"); return; }
                    if (ch.Codec != "mjpeg") { Reply(stream, "ERR unsupported"); return; }
                    Stream(stream, ch);
                    return;
                case "TRIGGER":
                    Reply(stream, "OK " + string.Join(" ", settings["trigger_server"], settings["trigger_delay"],
                        settings["trigger_onoff"], settings["trigger_port"], settings["trigger_polarity"],
                        settings["trigger_source"], settings["trigger_mode"], settings["trigger_parameter"],
                        settings["trigger_noise_filter"], settings["trigger_file_saving"], settings["trigger_periodic"],
                        settings["trigger_format"], settings["gain_shutter_table"]));
                    return;
                case "SOFTTRIGGER":
                    Reply(stream, SendTriggerImage());
                    return;
                case "PARAMCOUNT":
                    lock (paramSets)
                        Reply(stream, "OK " + paramSets.Count);
                    return;
                case "PARAM":
                    lock (paramSets)
                    {
                        int i;
                        if (!int.TryParse(req[1], out i) || i < 0 || i >= paramSets.Count) { Reply(stream, "ERR index"); return; }
                        ParamSet p = paramSets[i];
                        Reply(stream, string.Format("OK {0} {1} {2} {3}", p.Id, p.Gain, p.Shutter, p.Increment));
                    }
                    return;
                case "SETPARAM": // SETPARAM <id> <gain> <shutter> <increment>
                    lock (paramSets)
                    {
                        ParamSet p = paramSets.Find(s => s.Id == req[1]);
                        if (p == null) { Reply(stream, "ERR id"); return; }
                        p.Gain = uint.Parse(req[2]);
                        p.Shutter = uint.Parse(req[3]);
                        p.Increment = uint.Parse(req[4]);
                    }
                    Reply(stream, "OK");
                    return;
                case "BRIGHT": // BRIGHT x y w h, over channel 0's current picture
                    Reply(stream, Brightness(int.Parse(req[1]), int.Parse(req[2]), int.Parse(req[3]), int.Parse(req[4])));
                    return;
                default:
                    Reply(stream, "ERR request");
                    return;
            }
        }

        // The picture of a channel at this moment: a red band on top, a gradient, a moving bar and
        // the frame number.
        static Bitmap Render(Channel ch)
        {
            long frame = (long)((DateTime.UtcNow - started).TotalSeconds * ch.Fps);
            var bmp = new Bitmap(ch.Width, ch.Height, PixelFormat.Format24bppRgb);
            lock (drawLock)
            using (Graphics g = Graphics.FromImage(bmp))
            using (var gradient = new LinearGradientBrush(new Rectangle(0, 0, ch.Width, ch.Height), Color.Navy, Color.DarkGreen, 90f))
            using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(8, ch.Height / 12)))
            {
                g.FillRectangle(gradient, 0, 0, ch.Width, ch.Height);
                g.FillRectangle(Brushes.Red, 0, 0, ch.Width, ch.Height / 8);
                int barWidth = Math.Max(4, ch.Width / 10);
                g.FillRectangle(Brushes.White, (int)(frame * 7 % Math.Max(1, ch.Width - barWidth)), ch.Height / 4, barWidth, ch.Height / 2);
                g.DrawString(ch.Codec + " #" + frame, font, Brushes.Yellow, 4, ch.Height / 8 + 4);
            }
            return bmp;
        }

        // Red, green, blue for every pixel, top row first.
        static byte[] Rgb(Bitmap bmp)
        {
            var rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            BitmapData data = bmp.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            var row = new byte[Math.Abs(data.Stride)];
            var rgb = new byte[bmp.Width * bmp.Height * 3];
            for (int y = 0; y < bmp.Height; y++)
            {
                Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                for (int x = 0; x < bmp.Width; x++)
                {
                    int o = (y * bmp.Width + x) * 3;
                    rgb[o] = row[x * 3 + 2];
                    rgb[o + 1] = row[x * 3 + 1];
                    rgb[o + 2] = row[x * 3];
                }
            }
            bmp.UnlockBits(data);
            return rgb;
        }

        static void Stream(Stream stream, Channel ch)
        {
            Reply(stream, string.Format("OK {0} {1} {2} {3}", ch.Codec, ch.Width, ch.Height, ch.Fps));
            for (;;)
            {
                DateTime due = DateTime.UtcNow.AddMilliseconds(1000.0 / ch.Fps);
                byte[] rgb;
                using (Bitmap bmp = Render(ch))
                    rgb = Rgb(bmp);
                Reply(stream, string.Format("FRAME {0} {1}", ch.Width, ch.Height));
                stream.Write(rgb, 0, rgb.Length);
                TimeSpan wait = due - DateTime.UtcNow;
                if (wait > TimeSpan.Zero)
                    Thread.Sleep(wait);
            }
        }

        // Captures channel 0, encodes it in the trigger's image format (0 yuv, 1 jpg) and sends it
        // to the trigger server: "<file name> <size>", then the file.
        static string SendTriggerImage()
        {
            byte[] file;
            string name;
            int number = Interlocked.Increment(ref triggerCount);
            using (Bitmap bmp = Render(channels[0]))
            {
                if (settings["trigger_format"] == "0")
                {
                    file = Yuv420(Rgb(bmp), bmp.Width, bmp.Height);
                    name = string.Format("trigger_{0:D4}.yuv", number);
                }
                else
                {
                    var jpg = new MemoryStream();
                    lock (drawLock)
                        bmp.Save(jpg, ImageFormat.Jpeg);
                    file = jpg.ToArray();
                    name = string.Format("trigger_{0:D4}.jpg", number);
                }
            }
            try
            {
                using (var server = new TcpClient())
                {
                    server.Connect(settings["trigger_server"], int.Parse(settings["trigger_port"]));
                    NetworkStream s = server.GetStream();
                    s.ReadTimeout = 3000;
                    Reply(s, name + " " + file.Length);
                    s.Write(file, 0, file.Length);
                    return ReadLine(s) == "OK" ? "OK" : "ERR trigger server";
                }
            }
            catch (Exception e) when (e is SocketException || e is IOException)
            {
                return "ERR trigger server";
            }
        }

        // Brightness of the pixel at offset o of RGB bytes.
        static int Luma(byte[] rgb, int o)
        {
            return (299 * rgb[o] + 587 * rgb[o + 1] + 114 * rgb[o + 2]) / 1000;
        }

        // Planar Y, then U and V at half width and height.
        static byte[] Yuv420(byte[] rgb, int w, int h)
        {
            int cw = (w + 1) / 2, chh = (h + 1) / 2;
            var yuv = new byte[w * h + 2 * cw * chh];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int o = (y * w + x) * 3, r = rgb[o], g = rgb[o + 1], b = rgb[o + 2];
                    yuv[y * w + x] = (byte)Luma(rgb, o);
                    if (x % 2 == 0 && y % 2 == 0)
                    {
                        int c = (y / 2) * cw + x / 2;
                        yuv[w * h + c] = (byte)Math.Max(0, Math.Min(255, 128 + (-169 * r - 331 * g + 500 * b) / 1000));
                        yuv[w * h + cw * chh + c] = (byte)Math.Max(0, Math.Min(255, 128 + (500 * r - 419 * g - 81 * b) / 1000));
                    }
                }
            return yuv;
        }

        // Mean luma over the rectangle of channel 0's current picture.
        static string Brightness(int x, int y, int w, int h)
        {
            Channel ch = channels[0];
            int x0 = Math.Max(0, x), y0 = Math.Max(0, y), x1 = Math.Min(ch.Width, x + w), y1 = Math.Min(ch.Height, y + h);
            if (x1 <= x0 || y1 <= y0)
                return "ERR request";
            byte[] rgb;
            using (Bitmap bmp = Render(ch))
                rgb = Rgb(bmp);
            long sum = 0;
            for (int yy = y0; yy < y1; yy++)
                for (int xx = x0; xx < x1; xx++)
                {
                    int o = (yy * ch.Width + xx) * 3;
                    sum += Luma(rgb, o);
                }
            return "OK " + sum / ((long)(x1 - x0) * (y1 - y0));
        }
    }
}
