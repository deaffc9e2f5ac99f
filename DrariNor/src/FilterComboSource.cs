/*
 * Supplies the filter choices offered for image, video and audio lists. Each static class pairs a
 * Data list of FilterComboItem entries, which hold display text and a numeric code, with
 * GetFilterStr, which turns that code into wildcard patterns. Code 0 in each group means every
 * format of that group. Only the matching numbers tie a listed choice to its patterns, so Data
 * values and switch cases must be changed together.
 */
using System.Collections.Generic;

using System.Windows.Forms;

namespace DrariNor
{
  /// <summary>
  /// Holds one choice: Name is the text to show and Value is the code to pass to GetFilterStr.
  /// </summary>
  public class FilterComboItem
  {
    public FilterComboItem(string name, int value)
    {
      Name = name;
      Value = value;
    }
    public string Name { get; set; }
    public int Value { get; set; }
  }

  public static class FilterImageComboSource
  {
    /// <summary>
    /// Values run 0 to 6 in list order; an entry added here needs a matching case in GetFilterStr,
    /// or choosing it throws.
    /// </summary>
    public static List<FilterComboItem> Data = new List<FilterComboItem>() {
      new FilterComboItem("All formats", 0), 
      new FilterComboItem("JPEG format (*.jpg, *.jpeg, *.jpe)", 1),
      new FilterComboItem("BMP format (*.bmp)", 2), 
      new FilterComboItem("GIF format (*.gif)", 3), 
      new FilterComboItem("TIF format (*.tif)", 4),
      new FilterComboItem("PNG format (*.png)", 5),
      new FilterComboItem("JPEG2000 format (*.jp2)", 6)
      };

    /// <summary>
    /// Returns the wildcard patterns for a filter code. Each call builds a new list, so callers may
    /// change it. Codes outside 0 to 6 throw DrariNorException.
    /// </summary>
    public static List<string> GetFilterStr(int filterValue)
    {
      switch (filterValue)
      {
        // Code 0 repeats the patterns of codes 1 through 6 in the same order, eight patterns in
        // all.
        case 0:
          List<string> _allFilters = new List<string>();
          _allFilters.Add("*.jpg");
          _allFilters.Add("*.jpeg");
          _allFilters.Add("*.jpe");
          _allFilters.Add("*.bmp");
          _allFilters.Add("*.gif");
          _allFilters.Add("*.tif");
          _allFilters.Add("*.png");
          _allFilters.Add("*.jp2");
          return _allFilters;

        // The JPEG code returns three patterns, one for each extension spelling: *.jpg, *.jpeg and
        // *.jpe.
        case 1:
          List<string> _jpgFilters = new List<string>();
          _jpgFilters.Add("*.jpg");
          _jpgFilters.Add("*.jpeg");
          _jpgFilters.Add("*.jpe");
          return _jpgFilters;

        case 2:
          List<string> _bmpFilters = new List<string>();
          _bmpFilters.Add("*.bmp");
          return _bmpFilters;

        case 3:
          List<string> _gifFilters = new List<string>();
          _gifFilters.Add("*.gif");
          return _gifFilters;

        case 4:
          List<string> _tifFilters = new List<string>();
          _tifFilters.Add("*.tif");
          return _tifFilters;

        case 5:
          List<string> _pngFilters = new List<string>();
          _pngFilters.Add("*.png");
          return _pngFilters;

        case 6:
          List<string> _jp2Filters = new List<string>();
          _jp2Filters.Add("*.jp2");
          return _jp2Filters;

        // Any other code, for example -1 or 7, ends here.
        default:
          throw new DrariNorException("GetFilterStr: unknown filter value.");
      }
    }
  }

  public static class FilterVideoComboSource
  {
    /// <summary>
    /// Values run 0 to 8 in list order and must match the cases in GetFilterStr below.
    /// </summary>
    public static List<FilterComboItem> Data = new List<FilterComboItem>() {
      new FilterComboItem("All formats", 0),
      new FilterComboItem("3GP format (*.3gp)", 1), 
      new FilterComboItem("MP4 format (*.mp4)", 2), 
      new FilterComboItem("MOV format (*.mov)", 3),
      new FilterComboItem("FLV format (*.flv)", 4),
      new FilterComboItem("AVI format (*.avi)", 5), 
      new FilterComboItem("MPG format (*.mpg)", 6),
      new FilterComboItem("WMV format (*.wmv)", 7),
      new FilterComboItem("MKV format (*.mkv)", 8)
        };

    /// <summary>
    /// Code 0 returns every video extension. Codes outside 0 to 8 throw DrariNorException.
    /// </summary>
    public static List<string> GetFilterStr(int filterValue)
    {
      switch (filterValue)
      {
        // Code 0 repeats the patterns of codes 1 through 8 in the same order.
        case 0:
          List<string> _allFilters = new List<string>();
          _allFilters.Add("*.3gp");
          _allFilters.Add("*.mp4");
          _allFilters.Add("*.mov");
          _allFilters.Add("*.flv");
          _allFilters.Add("*.avi");
          _allFilters.Add("*.mpg");
          _allFilters.Add("*.wmv");
          _allFilters.Add("*.mkv");
          return _allFilters;

        // Each other code returns a new list holding only its own pattern.
        case 1:
          List<string> _3gpFilters = new List<string>();
          _3gpFilters.Add("*.3gp");
          return _3gpFilters;

        case 2:
          List<string> _mp4Filters = new List<string>();
          _mp4Filters.Add("*.mp4");
          return _mp4Filters;

        case 3:
          List<string> _movFilters = new List<string>();
          _movFilters.Add("*.mov");
          return _movFilters;

        case 4:
          List<string> _flvFilters = new List<string>();
          _flvFilters.Add("*.flv");
          return _flvFilters;

        case 5:
          List<string> _aviFilters = new List<string>();
          _aviFilters.Add("*.avi");
          return _aviFilters;

        case 6:
          List<string> _mpgFilters = new List<string>();
          _mpgFilters.Add("*.mpg");
          return _mpgFilters;

        case 7:
          List<string> _wmvFilters = new List<string>();
          _wmvFilters.Add("*.wmv");
          return _wmvFilters;

        case 8:
          List<string> _mkvFilters = new List<string>();
          _mkvFilters.Add("*.mkv");
          return _mkvFilters;

        // Any other code, for example 9, ends here.
        default:
          throw new DrariNorException("GetFilterStr: unknown filter value.");
      }
    }
  }

  public static class FilterAudioComboSource
  {
    /// <summary>
    /// Values run 0 to 4 in list order and must match the cases in GetFilterStr below.
    /// </summary>
    public static List<FilterComboItem> Data = new List<FilterComboItem>() {
      new FilterComboItem("All formats", 0),
      new FilterComboItem("MP3 format (*.mp3)", 1), 
      new FilterComboItem("WMA format (*.wma)", 2), 
      new FilterComboItem("AAC format (*.aac)", 3),
      new FilterComboItem("AMR format (*.amr)", 4)
        };

    /// <summary>
    /// Code 0 returns every audio extension. Codes outside 0 to 4 throw DrariNorException.
    /// </summary>
    public static List<string> GetFilterStr(int filterValue)
    {
      switch (filterValue)
      {
        // Code 0 repeats the patterns of codes 1 through 4 in the same order.
        case 0:
          List<string> _allFilters = new List<string>();
          _allFilters.Add("*.mp3");
          _allFilters.Add("*.wma");
          _allFilters.Add("*.aac");
          _allFilters.Add("*.amr");
          return _allFilters;

        case 1:
          List<string> _mp3Filters = new List<string>();
          _mp3Filters.Add("*.mp3");
          return _mp3Filters;

        case 2:
          List<string> _wmaFilters = new List<string>();
          _wmaFilters.Add("*.wma");
          return _wmaFilters;

        case 3:
          List<string> _aacFilters = new List<string>();
          _aacFilters.Add("*.aac");
          return _aacFilters;

        case 4:
          List<string> _amrFilters = new List<string>();
          _amrFilters.Add("*.amr");
          return _amrFilters;

        // Any other code, for example 5, ends here.
        default:
          throw new DrariNorException("GetFilterStr: unknown filter value.");
      }
    }
  }
}
