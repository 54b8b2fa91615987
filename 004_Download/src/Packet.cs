/*
 * Holds one packet as plain settable properties: an eSCode code, a one-byte size, and separate
 * byte arrays for the address and the data.
 */
namespace Download
{
  public class Packet
  {
    private eSCode code;
    private byte size;
    private byte[] address;
    private byte[] data;

    public Packet()
    {
    }

    public eSCode Code
    {
      get { return code; }
      set { code = value; }
    }

    public byte Size
    {
      get { return size; }
      set { size = value; }
    }

    public byte[] Address
    {
      get { return address; }
      set { address = value; }
    }

    public byte[] Data
    {
      get { return data; }
      set { data = value; }
    }
  }
}
