/*
 * Derives a serial from a name by keeping the low byte of each of the first five UTF-16 characters
 * and joining their decimal values with hyphens, then compares it with a supplied serial.
 */
using System.Text;

namespace WelteTia
{
  public class UserInfo
  {
    public static bool IsCorrect(string name, string serial)
    {
      // A null name or serial gives false rather than reaching GenerateNumber.
      return name != null && serial != null && UserInfo.GenerateNumber(name) == serial;
    }

    public static string GenerateNumber(string name)
    {
      string str = string.Empty;
      byte[] bytes1 = new UnicodeEncoding().GetBytes(name);
      // Ten bytes is five UTF-16 characters, so later characters never change the serial.
      int num = 10;
      byte[] bytes2;
      if (bytes1.Length > num)
      {
        bytes2 = new byte[num];
      }
      else
      {
        bytes2 = new byte[bytes1.Length];
      }
      for (int index = 0; index < bytes2.Length; ++index)
        bytes2[index] = bytes1[index];
      byte[] numArray = new byte[bytes2.Length / 2];
      for (int index = 0; index < numArray.Length; ++index)
      {
        // Even indexes hold each character's low byte in little-endian UTF-16, so "AB" gives
        // 65-66.
        numArray[index] = bytes2[2 * index];
        str += numArray[index].ToString();
        str += "-";
      }
      // Drops the trailing hyphen; an empty name yields an empty string.
      if (str.Length > 0)
        str = str.Remove(str.Length - 1, 1);
      return str;
    }
  }
}
