/*
 * Stand-in for the XACT authoring tool, which can't be had here. An MSBuild task, run by the game's
 * build, that writes the three files Game1 opens (HOSTO_AUDIO.xgs, "Wave Bank.xwb" and
 * "Sound Bank.xsb") from the project's list of cue names, laid out as MonoGame's AudioEngine,
 * WaveBank and SoundBank read them. Every cue is a simple cue with a full sound entry in the
 * category "Default", so Globals.PauseAudio, ResumeAudio and StopAudio reach it, and every cue
 * plays the bank's one wave: a short silent 16-bit PCM clip, the blank placeholder for the game's
 * voices, music and effects.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;

public class XactGen : Task
{
    private const string CATEGORY = "Default";
    private const string BANK_NAME = "Wave Bank";
    private const int SAMPLE_RATE = 22050;
    private const int SILENT_BYTES = SAMPLE_RATE / 10 * 2;
    // 0 dB in XACT's volume byte.
    private const byte FULL_VOLUME = 180;

    [Required]
    public string CueList { get; set; }

    [Required]
    public string OutputDir { get; set; }

    public override bool Execute()
    {
        List<string> cues = File.ReadAllLines(CueList)
            .Select(line => line.Trim())
            .Where(line => line.Length > 0 && !line.StartsWith("#"))
            .ToList();
        Directory.CreateDirectory(OutputDir);
        Write("HOSTO_AUDIO.xgs", WriteSettings);
        Write("Wave Bank.xwb", WriteWaveBank);
        Write("Sound Bank.xsb", writer => WriteSoundBank(writer, cues));
        return true;
    }

    private void Write(string name, System.Action<BinaryWriter> write)
    {
        using (BinaryWriter writer = new BinaryWriter(File.Create(Path.Combine(OutputDir, name))))
        {
            write(writer);
        }
    }

    private static void WriteName(BinaryWriter writer, string name, int size)
    {
        byte[] bytes = new byte[size];
        Encoding.ASCII.GetBytes(name).CopyTo(bytes, 0);
        writer.Write(bytes);
    }

    /// <summary>
    /// The start the settings and the sound bank share.
    /// </summary>
    private static void WriteHeader(BinaryWriter writer, uint magic, ushort format_version)
    {
        writer.Write(magic);
        writer.Write((ushort)0);        // tool version
        writer.Write(format_version);
        writer.Write((ushort)0);        // crc
        writer.Write(0u);               // last modified, low and high
        writer.Write(0u);
        writer.Write((byte)1);          // platform
    }

    /// <summary>
    /// Global settings: one category, no variables, curves or effects.
    /// </summary>
    private static void WriteSettings(BinaryWriter writer)
    {
        const uint HEADER_SIZE = 77;
        const uint CATEGORY_SIZE = 10;

        WriteHeader(writer, 0x46534758u, 42); // XGSF
        writer.Write((ushort)1);        // categories
        writer.Write((ushort)0);        // variables
        writer.Write((ushort)0);
        writer.Write((ushort)0);
        writer.Write((ushort)0);        // curves
        writer.Write((ushort)0);        // effect presets
        writer.Write((ushort)0);        // effect parameters
        writer.Write(HEADER_SIZE);      // categories offset
        writer.Write(0u);               // variables offset
        writer.Write(0u);
        writer.Write(0u);
        writer.Write(0u);
        writer.Write(0u);
        writer.Write(HEADER_SIZE + CATEGORY_SIZE); // category names offset
        writer.Write(0u);               // variable names offset
        writer.Write(0u);               // curves offset
        writer.Write(0u);               // effect presets offset
        writer.Write(0u);               // effect parameters offset

        writer.Write((byte)255);        // no instance limit
        writer.Write((ushort)0);        // fade in
        writer.Write((ushort)0);        // fade out
        writer.Write((byte)0);          // crossfade and instance behaviour
        writer.Write((ushort)0);
        writer.Write(FULL_VOLUME);
        writer.Write((byte)2);          // public
        WriteName(writer, CATEGORY, CATEGORY.Length + 1);
    }

    /// <summary>
    /// An in-memory wave bank holding one silent mono clip.
    /// </summary>
    private static void WriteWaveBank(BinaryWriter writer)
    {
        const int BANK_OFFSET = 52;
        const int BANK_SIZE = 84;
        const int ENTRY_SIZE = 24;
        const int DATA_OFFSET = BANK_OFFSET + BANK_SIZE + ENTRY_SIZE;

        writer.Write(Encoding.ASCII.GetBytes("WBND"));
        writer.Write(46);               // version
        writer.Write(44);               // header version
        writer.Write(BANK_OFFSET);      // segments: bank data, entries, seek tables, names, waves
        writer.Write(BANK_SIZE);
        writer.Write(BANK_OFFSET + BANK_SIZE);
        writer.Write(ENTRY_SIZE);
        writer.Write(0);
        writer.Write(0);
        writer.Write(0);
        writer.Write(0);
        writer.Write(DATA_OFFSET);
        writer.Write(SILENT_BYTES);

        writer.Write(0);                // flags: in memory
        writer.Write(1);                // entries
        WriteName(writer, BANK_NAME, 64);
        writer.Write(ENTRY_SIZE);
        writer.Write(0);                // name size
        writer.Write(4);                // alignment

        // PCM, one channel, the sample rate, a block of 2 bytes and 16 bits a sample.
        int format = (1 << 2) | (SAMPLE_RATE << 5) | (2 << 23) | (1 << 31);
        writer.Write(0);                // flags and duration
        writer.Write(format);
        writer.Write(0);                // offset in the wave segment
        writer.Write(SILENT_BYTES);
        writer.Write(0);                // loop start
        writer.Write(0);                // loop length

        writer.Write(new byte[SILENT_BYTES]);
    }

    /// <summary>
    /// One simple cue a name, each pointing at the same full sound entry, which plays wave 0 of the
    /// wave bank in the category.
    /// </summary>
    private static void WriteSoundBank(BinaryWriter writer, List<string> cues)
    {
        const uint HEADER_SIZE = 74;
        const uint BANK_NAMES_OFFSET = HEADER_SIZE;
        const uint SOUND_OFFSET = BANK_NAMES_OFFSET + 64;
        const uint SOUND_SIZE = 12;
        const uint CUES_OFFSET = SOUND_OFFSET + SOUND_SIZE;
        byte[] names = Encoding.ASCII.GetBytes(string.Join("\0", cues) + "\0");
        uint names_offset = CUES_OFFSET + (uint)cues.Count * 5;

        WriteHeader(writer, 0x4B424453u, 43); // SDBK
        writer.Write((ushort)cues.Count); // simple cues
        writer.Write((ushort)0);        // complex cues
        writer.Write((ushort)0);
        writer.Write((ushort)0);
        writer.Write((byte)1);          // wave banks
        writer.Write((ushort)1);        // sounds
        writer.Write((ushort)names.Length);
        writer.Write((ushort)0);
        writer.Write(CUES_OFFSET);      // simple cues offset
        writer.Write(0u);               // complex cues offset
        writer.Write(names_offset);     // cue names offset
        writer.Write(0u);
        writer.Write(0u);               // variation tables offset
        writer.Write(0u);
        writer.Write(BANK_NAMES_OFFSET);
        writer.Write(0u);               // cue name hash table offset
        writer.Write(0u);               // cue name hash values offset
        writer.Write(SOUND_OFFSET);

        WriteName(writer, BANK_NAME, 64);

        writer.Write((byte)0);          // simple sound, no curves, no reverb
        writer.Write((ushort)0);        // category: Default
        writer.Write(FULL_VOLUME);
        writer.Write((short)0);         // pitch
        writer.Write((byte)0);          // priority
        writer.Write((ushort)SOUND_SIZE);
        writer.Write((ushort)0);        // track
        writer.Write((byte)0);          // wave bank

        foreach (string cue in cues)
        {
            writer.Write((byte)0);
            writer.Write(SOUND_OFFSET);
        }
        writer.Write(names);
    }
}
