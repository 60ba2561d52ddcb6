// Part of the fingerprint scanner SDK stand-in (see UCBioAPI.cs): its record format.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace UNIONCOMM.SDK.UCBioBSP
{
    /// <summary>
    /// The stand-in's fingerprint record: fingers, each with the same number of samples, each sample
    /// FeatureSize bytes of features. A template of size T is the features repeated to T bytes, so
    /// any template size (400, 500, 600) reads back the same features from its first bytes.
    /// Bytes: 'F' '1', purpose, finger count, samples per finger, then per finger its ID and samples.
    /// </summary>
    internal sealed class Fir
    {
        internal const int FeatureSize = 20;
        private const int HeaderSize = 5;
        private static readonly RandomNumberGenerator random = RandomNumberGenerator.Create();

        internal byte Purpose;
        internal byte SamplesPerFinger;
        internal readonly List<byte> FingerIds = new List<byte>();
        internal readonly List<byte[][]> Samples = new List<byte[][]>();

        internal Fir(byte purpose, byte samplesPerFinger)
        {
            Purpose = purpose;
            SamplesPerFinger = samplesPerFinger;
        }

        internal void AddFinger(byte fingerId, byte[][] samples)
        {
            FingerIds.Add(fingerId);
            Samples.Add(samples);
        }

        /// <summary>A finger the scanner reads: new random features, one copy per sample.</summary>
        internal static Fir Scan(byte purpose, byte fingerId, byte samples)
        {
            byte[] features = new byte[FeatureSize];
            random.GetBytes(features);
            Fir fir = new Fir(purpose, samples);
            byte[][] copies = new byte[samples][];
            for (int i = 0; i < samples; i++)
                copies[i] = (byte[])features.Clone();
            fir.AddFinger(fingerId, copies);
            return fir;
        }

        internal static byte[] FeaturesOf(byte[] template, int offset, int length)
        {
            byte[] features = new byte[FeatureSize];
            Array.Copy(template, offset, features, 0, Math.Min(length, FeatureSize));
            return features;
        }

        /// <summary>Features of an image: its SHA-1, so equal images give equal features.</summary>
        internal static byte[] FeaturesOfImage(byte[] image)
        {
            using (SHA1 sha = SHA1.Create())
                return sha.ComputeHash(image);
        }

        internal static byte[] ToTemplate(byte[] features, int size)
        {
            byte[] template = new byte[size];
            for (int i = 0; i < size; i++)
                template[i] = features[i % FeatureSize];
            return template;
        }

        /// <summary>True when a sample of this record has the same features as one of the other's.</summary>
        internal bool Matches(Fir other)
        {
            return Samples.SelectMany(s => s).Any(a => other.FindFinger(a) >= 0);
        }

        /// <summary>Index of the finger that holds a sample with these features, or -1.</summary>
        internal int FindFinger(byte[] features)
        {
            if (features.All(b => b == 0))
                return -1;
            for (int f = 0; f < Samples.Count; f++)
                if (Samples[f].Any(s => s.SequenceEqual(features)))
                    return f;
            return -1;
        }

        internal Fir Copy()
        {
            Fir fir = new Fir(Purpose, SamplesPerFinger);
            for (int f = 0; f < Samples.Count; f++)
                fir.AddFinger(FingerIds[f], Samples[f]);
            return fir;
        }

        internal string ToText()
        {
            byte[] bytes = new byte[HeaderSize + Samples.Count * (1 + SamplesPerFinger * FeatureSize)];
            bytes[0] = (byte)'F';
            bytes[1] = (byte)'1';
            bytes[2] = Purpose;
            bytes[3] = (byte)Samples.Count;
            bytes[4] = SamplesPerFinger;
            int pos = HeaderSize;
            for (int f = 0; f < Samples.Count; f++)
            {
                bytes[pos++] = FingerIds[f];
                foreach (byte[] sample in Samples[f])
                {
                    Array.Copy(sample, 0, bytes, pos, FeatureSize);
                    pos += FeatureSize;
                }
            }
            return Convert.ToBase64String(bytes);
        }

        /// <summary>The record a text encodes, or null when the text is not one.</summary>
        internal static Fir FromText(string text)
        {
            byte[] bytes;
            try
            {
                bytes = Convert.FromBase64String(text.Trim('\0', ' ', '\r', '\n'));
            }
            catch (FormatException)
            {
                return null;
            }
            if (bytes.Length < HeaderSize || bytes[0] != 'F' || bytes[1] != '1'
                || bytes.Length != HeaderSize + bytes[3] * (1 + bytes[4] * FeatureSize))
                return null;
            Fir fir = new Fir(bytes[2], bytes[4]);
            int pos = HeaderSize;
            for (int f = 0; f < bytes[3]; f++)
            {
                byte fingerId = bytes[pos++];
                byte[][] samples = new byte[fir.SamplesPerFinger][];
                for (int s = 0; s < samples.Length; s++)
                {
                    samples[s] = FeaturesOf(bytes, pos, FeatureSize);
                    pos += FeatureSize;
                }
                fir.AddFinger(fingerId, samples);
            }
            return fir;
        }
    }
}
