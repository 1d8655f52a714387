/*
 * Holds fixed sizes for an RSA-AES-HMAC scheme and, when the type is first used, compares a value
 * computed from the assembly's public key token with a fixed string. Each derived instance calls
 * FacadeWorker.EnsureInitialized during construction.
 */
using PelleRio.Net.Watchers;
using CyneRa.Filter;
using System;
using System.Runtime.CompilerServices;

namespace CyneRa.PelleRio
{
    public abstract class AwnCryptoConstants
    {
        /// <summary>Constant for RSA-AES-HMAC encryption.</summary>
        public const string RsaAesHmac = "RSA-AES-HMAC";
        public const int HMacSize = 32;
        public const int IvSize = 16;
        public const int KeySizeEnc = 32;
        public const int KeySizeMac = 16;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AwnCryptoConstants()
        {
            FacadeWorker.EnsureInitialized();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static AwnCryptoConstants()
        {
            var token = Convert.ToBase64String(typeof(AwnCryptoConstants).Assembly.GetName().GetPublicKeyToken());
            if (TemplateStateFilter.SearchWorker(token, "y9") != "rE5As3s27xLOCj/Pnmu/wkEaZLjI+xXKc2U999d+LFk=")
            {
                // If Halt returns, the loop calls it again, so the static constructor never
                // completes on a mismatch.
                while (true)
                {
                    TemplateStateFilter.Halt();
                }
            }
        }

        /// <summary>
        /// Always returns true, whatever the state.
        /// </summary>
        internal static bool PatchMap()
        {
            return true;
        }

        /// <summary>
        /// Always returns false, whatever the state.
        /// </summary>
        internal static bool GetMap()
        {
            return false;
        }
    }
}
