using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using CyneRa.PelleRio.Exceptions;

namespace CyneRa.Common
{
    internal static class Getter
    {
        private const char m_Param = 'F';
        private const char policy = 'T';

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Getter()
        {
            if (CyneRa.Filter.TemplateStateFilter.SearchWorker(Convert.ToBase64String(typeof(Getter).Assembly.GetName().GetPublicKeyToken()), "DT") != "VH/8wDrs6Sd4POvViCj2n0NCjBvG4YxXEWQyn5mjbhU=")
            {
                while (true)
                {
                    CyneRa.Filter.TemplateStateFilter.StopWorker();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RemoveClient(this byte[] data)
        {
            try
            {
                return Encoding.Unicode.GetChars(data)[0] == 'T';
            }
            catch (Exception issue)
            {
                Trace.Write(issue.StackTrace);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrepareClient(this bool value, byte[] 
buffer)
        {
            char[] chars = {value ? 'T' : 'F'};
            Encoding.Unicode.GetBytes(chars).CopyTo(buffer, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char SetClient(byte[] data)
        {
            try
            {
                return Encoding.Unicode.GetChars(data)[0];
            }
            catch (Exception ex)
            {
                Trace.Write(ex.StackTrace);
                return ' ';
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char CalculateClient(this byte[] data, string allowed)
        {
            try
            {
                var c = Encoding.Unicode.GetChars(data)[0];

                var text = new string(c, 1);
                if (allowed.Contains(text))
                    return c;

                return '\0';
            }
            catch (Exception)
            {
                return '\0';
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunClient(this char value, byte[] token)
        {
            var chars = new[] {value};
            Encoding.Unicode.GetBytes(chars).CopyTo(token, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InstantiateClient(byte[] IN)
        {
            var blank = new string(' ', IN.Length / 2);
            Encoding.Unicode.GetBytes(blank).CopyTo(IN, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double PopClient(this byte[] IN)
        {
            try
            {
                return double.Parse(DestroyClient(IN), CultureInfo.InvariantCulture);
            }
            catch (FormatException e2)
            {
                Trace.WriteLine(CyneRa.Filter.TemplateStateFilter.InstantiateWorker(4076) + e2.Message);
                Trace.Write(e2.StackTrace);
            }
            return 0.0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SortClient(this double value, byte[] OUT)
        {
            var buffer = new StringBuilder(value.ToString(CultureInfo.InvariantCulture));

            while (buffer.Length < 8)
                buffer.Insert(0, CyneRa.Filter.TemplateStateFilter.InstantiateWorker(236));

            while (buffer.Length > 8)
            {
                var text = buffer.ToString();
                if (text.LastIndexOf('E') != -1)
                    buffer.Remove(text.LastIndexOf('E') - 1, 1);
                else
                    buffer.Remove(buffer.Length - 1, 1);
            }

            CreateClient(buffer.ToString(), OUT);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ExcludeClient(this byte[] IN)
        {
            return ForgotClient(IN, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ForgotClient(byte[] IN, bool markEmpty)
        {
            var text = DestroyClient(IN).Trim();

            if (text.Length == 0)
                return markEmpty ? -4 : 0;

            if (string.Compare(text, CyneRa.Filter.TemplateStateFilter.InstantiateWorker(4130), StringComparison.Ordinal) == 0)
                return -5;

            var number = int.Parse(text, CultureInfo.InvariantCulture);
            if (number >= 0)
                return number;

            throw new AwnIllegalNumberException(number);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalcClient(this int value, byte[] OUT)
        {
            if (value > 9999 || (value < 0 && value != -5 && value != -4))
                throw new AwnIllegalNumberException(value);

            if (value == -5)
                CreateClient(CyneRa.Filter.TemplateStateFilter.InstantiateWorker(4130), OUT);
            else if (value == -4)
                CreateClient(CyneRa.Filter.TemplateStateFilter.InstantiateWorker(4142), OUT);
            else
                CreateClient(value.ToString(CyneRa.Filter.TemplateStateFilter.InstantiateWorker(4154), CultureInfo.InvariantCulture), OUT);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string DestroyClient(this byte[] IN)
        {
            return PushClient(IN).TrimEnd();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string PushClient(byte[] IN)
        {
            try
            {
                return Encoding.Unicode.GetString(IN, 0, IN.Length);
            }
            catch (NotSupportedException e2)
            {
                Trace.WriteLine(CyneRa.Filter.TemplateStateFilter.InstantiateWorker(4166) + e2.Message);
                Trace.Write(e2.StackTrace);
                return IN.ToString();
            }
            catch (Exception e3)
            {
                Trace.Write(e3.StackTrace);
                return string.Empty;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string CloneClient(byte[] data, int length)
        {
            try
            {
                var count = length > data.Length ? data.Length : length;

                return Encoding.Unicode.GetString(data, 0, count);
            }
            catch (NotSupportedException e2)
            {
                Trace.WriteLine(CyneRa.Filter.TemplateStateFilter.InstantiateWorker(4166) + e2.Message);
                Trace.Write(e2.StackTrace);
                return data.ToString();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CreateClient(this string text, byte[] buffer)
        {
            try
            {
                var encoding = Encoding.Unicode;

                if (text.Length * 2 < buffer.Length)
                    text += new string(' ', buffer.Length / 2 - text.Length);

                var count = encoding.GetByteCount(text);
                while (count > buffer.Length)
                {
                    text = text.Remove(text.Length - 1, 1);
                    count = encoding.GetByteCount(text);
                }

                while (count < buffer.Length)
                {
                    text += CyneRa.Filter.TemplateStateFilter.InstantiateWorker(236);
                    count = encoding.GetByteCount(text);
                }

                Array.Copy(encoding.GetBytes(text), buffer, buffer.Length);
            }
            catch (NotSupportedException e4)
            {
                Trace.WriteLine(CyneRa.Filter.TemplateStateFilter.InstantiateWorker(4204) + e4.Message);
                Trace.Write(e4.StackTrace);
                for (var i = 0; i < buffer.Length; i++)
                {
                    buffer[i] = 32;
                }
            }
        }

        internal static bool PrepareError()
        {
            return true;
        }

        internal static bool PatchError()
        {
            return false;
        }
    }
}
