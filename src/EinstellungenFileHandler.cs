/*
 * Saves and loads the settings object as JSON text, optionally AES encrypted and Base64 encoded,
 * and writes recorded movement curves to a semicolon separated file. Save and load must be given
 * the same encrypt flag, since a loaded file is decrypted only when isEncrypted is true and is
 * otherwise parsed directly as JSON.
 */
using Newtonsoft.Json;
using OxyPlot;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace ObvoVel
{
    class EinstellungenFileHandler
    {
        public static void SaveEinstellungen(Einstellungen einstellungen, string zielPfad, bool encrypt)
        {
            string inhalt = JsonConvert.SerializeObject(einstellungen);
            if (encrypt)
                inhalt = Encrypt(inhalt);
            StreamWriter saveStream = new StreamWriter(zielPfad);
            saveStream.Write(inhalt);
            saveStream.Close();
        }

        /// <summary>
        /// Key and IV are the UTF-8 bytes of fixed strings that Decrypt uses too, so files written
        /// here can be read back by Decrypt; the result is the Base64 text of the cipher bytes.
        /// </summary>
        private static string Encrypt(string textToEncrypt)
        {
            string ToReturn = "";
            string key = "KEY_PLACEHOLDER_";
            string iv = "IV__PLACEHOLDER_";

            byte[] ivBytes = System.Text.Encoding.UTF8.GetBytes(iv);
            byte[] keyBytes = System.Text.Encoding.UTF8.GetBytes(key);
            byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(textToEncrypt);
          
            using (Aes aes = Aes.Create())
            {
                aes.Key = keyBytes;
                aes.IV = ivBytes;

                using (MemoryStream memoryStream = new MemoryStream())
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aes.CreateEncryptor(keyBytes, ivBytes), CryptoStreamMode.Write))
                {
                    cryptoStream.Write(inputBytes, 0, inputBytes.Length);
                    // FlushFinalBlock writes the padded last block, so the memory stream is read
                    // only after it.
                    cryptoStream.FlushFinalBlock();
                    ToReturn = Convert.ToBase64String(memoryStream.ToArray());
                }

            }
            return ToReturn;
        }

        private static string Decrypt(string textToDecrypt)
        {

            try
            {
                string ToReturn = "";
                string key = "KEY_PLACEHOLDER_";
                string iv = "IV__PLACEHOLDER_";

                byte[] ivBytes = System.Text.Encoding.UTF8.GetBytes(iv);
                byte[] keyBytes = System.Text.Encoding.UTF8.GetBytes(key);
                MemoryStream ms = null;

                // Any space is read as a plus sign; this is the only change made to the text
                // before Base64 decoding.
                byte[] inputBytes = Convert.FromBase64String(textToDecrypt.Replace(" ", "+"));

                using (Aes aes = Aes.Create())
                {
                    ms = new MemoryStream();
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(keyBytes, ivBytes), CryptoStreamMode.Write))
                    {
                        cs.Write(inputBytes, 0, inputBytes.Length);
                        cs.FlushFinalBlock();
                        ToReturn = Encoding.UTF8.GetString(ms.ToArray());
                    }

                }
                return ToReturn;
            }
            catch (Exception ex)
            {
                // Failures such as invalid Base64 or bad padding come out as a plain Exception
                // carrying the original message.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }


        /// <summary>
        /// Lines are joined without their line breaks, which fits the single-line Base64 or JSON
        /// text that SaveEinstellungen writes.
        /// </summary>
        public static Einstellungen LoadEinstellungen(String zielPfad, bool isEncrypted)
        {
            StreamReader loadStream = new StreamReader(new FileStream(zielPfad, FileMode.Open, FileAccess.Read));
            string inhalt = "";
            while (loadStream.Peek() >= 0)
            {
                inhalt += loadStream.ReadLine();
            }
            loadStream.Close();
            if (isEncrypted)
                inhalt = Decrypt(inhalt);
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Einstellungen>(inhalt);
        }

        /// <summary>
        /// Writes one row per index of stromWerte, taking time and Hall position from hallWerte and
        /// the other columns from the same index, so those arrays must be at least as long. The mm
        /// columns are added only when the next unused mm point has the row's X; e.g. mm points at
        /// X 0 and 20 with rows at X 0, 10 and 20 give seven columns on rows 0 and 20 and five on
        /// row 10.
        /// </summary>
        public static void SaveMoveDatas(DataPoint[] stromWerte, DataPoint[] pwmWerte, DataPoint[] hallWerte, DataPoint[] speedwerte, DataPoint[] strokeMMwerte, DataPoint[] speedMMwerte, String zielPfad)
        {
            StreamWriter saveStream = new StreamWriter(zielPfad);
            // The header gets the two mm columns only when mm data exists, matching the rows
            // written below.
            if (strokeMMwerte == null || strokeMMwerte.Length == 0)
                saveStream.WriteLine("Time in ms" + ";" + "Hall Position in %" + ";" + "Speed in rpm" + ";" + "PWM in %" + ";" + "Current in A");
            else
                saveStream.WriteLine("Time in ms" + ";" + "Hall Position in %" + ";" + "Speed in rpm" + ";" + "PWM in %" + ";" + "Current in A" + ";" + "Stroke in mm" + ";" + "Speed in mm/s");
            int zaehlerMM = 0;
            for (int i = 0; i < stromWerte.Length; i++)
            {
                if (strokeMMwerte != null && strokeMMwerte.Length != 0 &&strokeMMwerte.Length > zaehlerMM && strokeMMwerte[zaehlerMM].X == hallWerte[i].X)
                {
                    saveStream.WriteLine(hallWerte[i].X.ToString() + ";" + hallWerte[i].Y.ToString() + ";" + speedwerte[i].Y.ToString() + ";" + pwmWerte[i].Y.ToString() + ";" + stromWerte[i].Y.ToString() + ";" + strokeMMwerte[zaehlerMM].Y.ToString() + ";" + speedMMwerte[zaehlerMM].Y.ToString());
                    zaehlerMM++;
                }
                else
                    saveStream.WriteLine(hallWerte[i].X.ToString() + ";" + hallWerte[i].Y.ToString() + ";" + speedwerte[i].Y.ToString() + ";" + pwmWerte[i].Y.ToString() + ";" + stromWerte[i].Y.ToString());
            }
            saveStream.Close();
        }
    }
}
