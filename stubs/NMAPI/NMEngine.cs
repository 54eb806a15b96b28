// Stand-in for NMAPI, the maker's API to its NeuroMem chips and their software simulation.
// Only the simulated platform (Simu1K: 1K neurons) and the members SignalReco calls:
// a restricted-Coulomb-energy network of neurons with influence fields, learning by example.
using System;
using System.Collections.Generic;

namespace NMAPI
{
    public static class NMEngine
    {
        public enum PLATFORM { Simu1K }

        // Longest vector a neuron holds: the longest gate of SignalReco
        public static int maxveclength = 256;

        const int MaxNeurons = 1024;
        const int MinIF = 2;
        const int MaxIF = 0x4000;
        const int Degenerated = 0x8000;

        class Neuron
        {
            public int[] Model;
            public int Cat;
            public int Aif;
        }

        static readonly List<Neuron> neurons = new List<Neuron>();

        public static void Initialize(PLATFORM platform)
        {
            neurons.Clear();
        }

        public static void ClearNeurons()
        {
            neurons.Clear();
        }

        public static int CommittedNeurons()
        {
            return neurons.Count;
        }

        // Learns vector as category cat; category 0 is a counter-example that only shrinks the fields
        public static void Learn(int[] vector, int length, int cat)
        {
            bool known = false;
            int nearest = MaxIF;
            foreach (Neuron n in neurons)
            {
                int dist = Distance(n, vector, length);
                if ((n.Cat & 0x7FFF) == cat)
                {
                    if (dist < n.Aif) known = true;
                    continue;
                }
                if (dist < n.Aif) SetField(n, dist);
                nearest = Math.Min(nearest, dist);
            }
            if (known || cat == 0 || neurons.Count == MaxNeurons) return;

            Neuron neuron = new Neuron { Model = new int[length], Cat = cat };
            Array.Copy(vector, neuron.Model, length);
            SetField(neuron, nearest);
            neurons.Add(neuron);
        }

        // The closest firing neuron; cat is 0xFFFF when none fires
        public static void BestMatch(int[] vector, int length, ref int dist, ref int cat, ref int nid)
        {
            dist = 0xFFFF;
            cat = 0xFFFF;
            nid = 0;
            for (int i = 0; i < neurons.Count; i++)
            {
                int d = Distance(neurons[i], vector, length);
                if (d < neurons[i].Aif && d < dist)
                {
                    dist = d;
                    cat = neurons[i].Cat;
                    nid = i + 1;
                }
            }
        }

        // Reads back the influence field and category of neuron nid (1 to CommittedNeurons)
        public static void ReadNeuron(int nid, ref int aif, ref int cat)
        {
            aif = neurons[nid - 1].Aif;
            cat = neurons[nid - 1].Cat;
        }

        static int Distance(Neuron n, int[] vector, int length)
        {
            int dist = 0;
            for (int i = 0; i < length; i++)
                dist += Math.Abs(vector[i] - n.Model[i]);
            return dist;
        }

        // A field that would fall to the minimum marks the neuron degenerated
        static void SetField(Neuron n, int aif)
        {
            n.Aif = Math.Max(MinIF, aif);
            if (aif <= MinIF) n.Cat |= Degenerated;
        }
    }
}
