/*
 * Checks that FileReader splits each line at commas into at most four fields, with the fourth
 * keeping any further commas, and signals the end through Eof.
 */
using System.Collections.Generic;
using System.IO;
using DataHelper;
using Xunit;

namespace cet2010.Tests
{
    public class FileReaderTests
    {
        [Fact]
        public void ReadsEachLineIntoAtMostFourFields()
        {
            string path = Path.GetTempFileName();
            // The first line has five comma parts and comes back as four fields with 'x,y' joined,
            // while the second line gives only two.
            File.WriteAllText(path, "1,A,B,x,y\n2,C\n");
            FileReader reader = new FileReader(path);
            List<string[]> lines = new List<string[]>();
            while (!reader.Eof)
            {
                lines.Add(reader.read());
            }

            Assert.Equal(new[] { "1", "A", "B", "x,y" }, lines[0]);
            Assert.Equal(new[] { "2", "C" }, lines[1]);
            Assert.Equal(2, lines.Count);
            // Reading past the end throws IOException rather than returning null.
            Assert.Throws<IOException>(() => reader.read());
            reader.Close();
        }

        [Fact]
        public void FileThatCannotBeOpenedThrowsFileLoadException()
        {
            // A file in a folder that does not exist cannot be opened, and the constructor reports
            // this as FileLoadException.
            Assert.Throws<FileLoadException>(() => new FileReader(Path.Combine(Path.GetTempPath(), "no-such-folder", "x.txt")));
        }
    }
}
