/*
 * Tests for the save and plugin readers. They write small files with the TestFiles helpers, read
 * them back through SaveFile and ModFile, and check the preview, the plugin list, the header
 * fields and the exact text of each read error.
 */
using System;
using System.IO;
using Oblivion.SaveFile;
using Oblivion.SaveFile.Exceptions;
using Xunit;

namespace Tests
{
    public class SaveFileTests
    {
        [Fact]
        public void ReadsPreviewAndPlugins()
        {
            string path = Path.Combine(TestFiles.NewFolder(), "Save 1.ess");
            DateTime saved = new DateTime(2007, 5, 14, 21, 30, 15);
            // Version 125 is read here, while the error test below writes 124 to get the
            // unsupported-version message.
            TestFiles.WriteSave(path, 125, "Hero", 12, "Imperial City", saved, "Oblivion.esm", "Mod.esp");

            SaveFile save = new SaveFile(path);

            Assert.Equal("Hero", save.Preview.CharacterName);
            Assert.Equal(12, save.Preview.CharacterLevel);
            Assert.Equal("Imperial City", save.Preview.Location);
            Assert.Equal(saved, save.Preview.Saved);
            // The preview image written by WriteSave is expected to be 2 by 2 pixels.
            Assert.Equal(2, save.Preview.Image.Width);
            Assert.Equal(2, save.Preview.Image.Height);
            Assert.Equal(2, save.Plugins.Count);
            Assert.Equal("Oblivion.esm", save.Plugins[0].Filename);
            Assert.Equal("Mod.esp", save.Plugins[1].Filename);

            // The same save after other data in a stream: its table offset counts from its start.
            byte[] bytes = File.ReadAllBytes(path);
            MemoryStream embedded = new MemoryStream();
            embedded.WriteByte(0);
            embedded.Write(bytes, 0, bytes.Length);
            // Position 1 skips the leading zero byte so reading begins at the save's first byte.
            // The save is read once with its length given and once without.
            embedded.Position = 1;
            Assert.Equal("Hero", new SaveFile(embedded, bytes.Length).Preview.CharacterName);
            // Set back to 1 because the first read moved the stream forward.
            embedded.Position = 1;
            Assert.Equal(2, new SaveFile(embedded).Plugins.Count);
        }

        [Fact]
        public void ErrorsCarryTheirOwnText()
        {
            string dir = TestFiles.NewFolder();
            string notSave = Path.Combine(dir, "notes.ess");
            // Text that begins like a save signature but is not a save must still be rejected as
            // not a save file.
            File.WriteAllText(notSave, "TES3SAVEGAME\0 not a save");
            string oldSave = Path.Combine(dir, "old.ess");
            TestFiles.WriteSave(oldSave, 124, "Hero", 1, "Cell", DateTime.Now);
            string longSave = Path.Combine(dir, "long.ess");
            TestFiles.WriteSave(longSave, 125, "Hero", 1, "Cell", DateTime.Now);
            // One byte after an otherwise complete save is enough to trigger the end-of-file
            // check.
            File.AppendAllText(longSave, "!");

            // The messages are compared whole, so any change to an exception's text breaks these
            // checks.
            Assert.Equal("Stream is not an Oblivion save file.",
                Assert.Throws<NotSaveFileException>(() => new SaveFile(notSave)).Message);
            Assert.Equal("Save file version 124 is not supported.",
                Assert.Throws<NotSupportedVersionException>(() => new SaveFile(oldSave)).Message);
            Assert.Equal("Data is left after the end of the save file.",
                Assert.Throws<InvalidStreamException>(() => new SaveFile(longSave)).Message);
        }
    }

    public class ModFileTests
    {
        [Fact]
        public void ReadsPluginHeader()
        {
            string path = Path.Combine(TestFiles.NewFolder(), "Mod.esp");
            // WritePlugin takes the author, a description that may be null, and one master name.
            TestFiles.WritePlugin(path, "Author Name", "Adds a sword.", "Oblivion.esm");

            Oblivion.ModFile.ModFile plugin = new Oblivion.ModFile.ModFile(path);

            Assert.Equal("Author Name", plugin.TES4.Author);
            Assert.Equal("Adds a sword.", plugin.TES4.Description);
            Assert.Equal("Oblivion.esm", plugin.TES4.Master);

            // Without a description the master is still found, and a file shorter than the
            // reader's window is read whole.
            TestFiles.WritePlugin(path, "Author Name", null, "Oblivion.esm");
            Assert.Equal("Oblivion.esm", new Oblivion.ModFile.ModFile(path).TES4.Master);
            TestFiles.WritePlugin(path, "Author Name", "Adds a sword.", "Oblivion.esm");
            // Only the last 1044 bytes are cut, so the author and master checked below must still
            // be in what remains.
            using (FileStream file = File.OpenWrite(path)) file.SetLength(file.Length - 1044);
            plugin = new Oblivion.ModFile.ModFile(path);
            Assert.Equal("Author Name", plugin.TES4.Author);
            Assert.Equal("Oblivion.esm", plugin.TES4.Master);
        }
    }
}
