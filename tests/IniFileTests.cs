/*
 * Checks IniFile against files written straight to disk, covering case-insensitive lookups,
 * defaults, and where writes and deletes land.
 */
using System.IO;
using A3Launcher;
using Xunit;

public class IniFileTests
{
    /// <summary>
    /// Both tests share one fixed temp path, relying on the assembly-wide setting in Machine that
    /// turns off parallel runs.
    /// </summary>
    private readonly string path = Path.Combine(Path.GetTempPath(), "a3launcher-tests.ini");

    [Fact]
    public void Reads_values_without_regard_to_case_and_gives_the_default_where_one_is_missing()
    {
        File.WriteAllText(this.path, "[Video]\r\nWidth = 1280\r\nMode=full\r\n[Sound]\r\nVolume=7\r\n");
        IniFile ini = new IniFile(this.path);
        Assert.Equal(1280, ini.GetInteger("VIDEO", "width", 0));
        Assert.Equal("full", ini.GetString("Video", "Mode", "x"));
        Assert.Equal(3, ini.GetInteger("Video", "Mode", 3));
        // Volume sits in [Sound], and the search stops at the next header, so the default 5 comes
        // back.
        Assert.Equal(5, ini.GetInteger("Video", "Volume", 5));
        Assert.Equal("x", ini.GetString("Input", "Mode", "x"));
        Assert.Equal("x", new IniFile(this.path + ".missing").GetString("Video", "Mode", "x"));
    }

    [Fact]
    public void Writes_in_place_at_the_end_of_the_section_or_in_a_new_section_and_keeps_the_other_lines()
    {
        File.Delete(this.path);
        IniFile ini = new IniFile(this.path);
        ini.WriteString("Video", "Width", "800");
        // The appended lines join [Video] after Width=800, followed by a blank line and a [Sound]
        // section.
        File.AppendAllText(this.path, "; note\r\nMode=full\r\n\r\n[Sound]\r\nvolume=7\r\n");
        ini.WriteString("video", "WIDTH", "1280");
        ini.WriteString("Video", "Height", "720");
        ini.WriteString("Input", "Mouse", "1");
        ini.DeleteKey("SOUND", "Volume");
        // Height lands before the blank line, [Sound] stays with no keys, and [Input] follows with
        // no blank line before it.
        Assert.Equal(new[] { "[Video]", "Width=1280", "; note", "Mode=full", "Height=720", "", "[Sound]", "[Input]", "Mouse=1" },
            File.ReadAllLines(this.path));
    }
}
