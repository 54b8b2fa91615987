/*
 * Parses a package file made of CR LF text header lines followed by firmware sections. The header
 * gives the package version, the package type and the target equipment, and for firmware upgrades
 * also the DSP, FPGA and expansion FPGA formats and sizes. Read walks the header with ReadLine,
 * then passes the same open FileStream to the DSP, FPGA, expansion FPGA and clock producers in
 * that order, so each one reads its part of the stream before the next starts. Results are kept in
 * fields exposed through read-only properties, and CanLoadFile records whether the last Read
 * accepted the file.
 */
using System;
using System.Collections.Generic;

namespace Download
{
  public class PackageReader
  {
    /// <summary>
    /// Set only through Success, so it stays false from construction until a Read call passes every
    /// check.
    /// </summary>
    private Boolean canLoadFile;
    private string filePath;
    private CYMETRA.IDebugLog debugLog;

    double dPackageVersion;
    /// <summary>
    /// Filled only for firmware upgrade packages; for settings upgrades it stays 0, and that 0 is
    /// still handed to the clock producer.
    /// </summary>
    double dFlashVersion;
    /// <summary>
    /// Holds text despite its prefix; it keeps "0" when no serial number line is found.
    /// </summary>
    string iSerialNumber;
    DownloadProducerDSP producerDsp;
    DownloadProducerFPGA producerFpga;
    DownloadProducerFPGA producerFpgaExp;
    DownloadProducerClock producerClock;

    /// <summary>
    /// Comma-separated equipment list from the header, split without trimming, so entries keep any
    /// spaces around the commas; null until Read reaches that line.
    /// </summary>
    String[] sEquipments;

    eFirmwareFormat dspFormat;
    eFirmwareFormat fpgaFormat;
    eFirmwareFormat fpgaExpFormat;
    ePackageType packageType;

    /// <summary>
    /// Byte sizes taken from the Size fields of the FPGA header lines, while the DSP size comes
    /// from the DSP producer after it loads.
    /// </summary>
    Int64 lFPGASize;
    Int64 lFPGAExpSize;
    Int64 lDSPSize;

    /// <summary>
    /// Only stores the path and the log and resets every result to its default; the file is not
    /// opened until Read.
    /// </summary>
    public PackageReader(string filePath, CYMETRA.IDebugLog debugLog)
    {
      this.filePath = filePath;
      this.debugLog = debugLog;

      dPackageVersion = 0;
      dFlashVersion = 0;

      dspFormat = eFirmwareFormat.Na;
      fpgaFormat = eFirmwareFormat.Na;
      fpgaExpFormat = eFirmwareFormat.Na;

      packageType = ePackageType.Na;

      lFPGASize = 0;
      lFPGAExpSize = 0;
      lDSPSize = 0;

      iSerialNumber = "0";

      sEquipments = null;

      canLoadFile = false;
    }

    public Int64 FPGASize
    {
      get { return lFPGASize; }
    }

    public Int64 FPGAExpSize
    {
      get { return lFPGAExpSize; }
    }

    public Int64 DSPSize
    {
      get { return lDSPSize; }
    }

    public double PackageVersion
    {
      get { return dPackageVersion; }
    }

    public ePackageType PackageType
    {
      get { return packageType; }
    }

    public string[] Equipments
    {
      get { return sEquipments; }
    }

    public string SerialNumber
    {
      get { return iSerialNumber; }
    }

    public eFirmwareFormat DSPFormat
    {
      get { return dspFormat; }
    }

    public eFirmwareFormat FPGAFormat
    {
      get { return fpgaFormat; }
    }

    public eFirmwareFormat FPGAExpFormat
    {
      get { return fpgaExpFormat; }
    }

    /// <summary>
    /// The producer properties stay null until Read builds them, and the three firmware producers
    /// are built only for firmware upgrade packages.
    /// </summary>
    public IDownloadProducer323XB ProducerDSP
    {
      get { return producerDsp; }
    }

    public IDownloadProducer323XB ProducerFPGA
    {
      get { return producerFpga; }
    }

    public IDownloadProducer323XB ProducerFPGAExpansion
    {
      get { return producerFpgaExp; }
    }

    public IDownloadProducerClock ProducerClock 
    {
      get { return producerClock; }
    }

    /// <summary>
    /// Returns true and sets CanLoadFile only when every header line matches and every producer
    /// built accepts its section. A missing marker, an unknown type or format, or any exception
    /// returns false, and fields set before the failure keep their values.
    /// </summary>
    public bool Read()
    {
      try
      {
        // FileMode.Open throws if the file does not exist; the catch below turns that into a
        // failed read.
        using (System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open))
        {
          int pos;
          string[] values;

          string line = ReadLine(fs);
          pos = line.IndexOf("Package File for CYMETRA Version : ");

          if (pos == -1)
          {
            Success(false);
            return false;
          }

          // Skips the 35-character prefix, so "Package File for CYMETRA Version : 1.5" leaves
          // "1.5", which is converted using the current culture's number format.
          dPackageVersion = System.Convert.ToDouble(line.Substring(pos + 35, line.Length - 35));

          line = ReadLine(fs);
          pos = line.IndexOf("Package Type                  : ");

          if (pos == -1)
          {
            Success(false);
            return false;
          }

          string sType = line.Substring(pos + 32, line.Length - 32);

          // Only these two exact strings are accepted; any other type text rejects the package.
          if (sType == "Firmware Upgrade")
          {
            packageType = ePackageType.FirmwareUpgrade;
          }
          else if (sType == "Settings Upgrade")
          {
            packageType = ePackageType.SettingsUpgrade;
          }
          else
          {
            Success(false);
            return false;
          }

          line = ReadLine(fs);
          pos = line.IndexOf("Equipment : ");

          if (pos == -1)
          {
            Success(false);
            return false;
          }

          // For "Equipment : A,B" this yields the entries "A" and "B".
          sEquipments = line.Substring(pos + 12, line.Length - 12).Split(',');

          line = ReadLine(fs);
          // The serial number line is optional; when it is absent, the line just read stays in
          // line and is examined as the DSP firmware line below.
          if (line.IndexOf("Serial Number : ") != -1)
          {
            string serialNumber = line.Substring(pos + 16, line.Length - 16);
            iSerialNumber = serialNumber;
          }

          if (packageType == ePackageType.FirmwareUpgrade)
          {
            pos = line.IndexOf("DSP Firmware, format : ");

            if (pos == -1)
            {
              Success(false);
              return false;
            }

            string sFormat = line.Substring("DSP Firmware, format : ".Length, line.Length - "DSP Firmware, format : ".Length);

            // Any format text containing LDR is accepted, and nothing else is.
            if (sFormat.IndexOf("LDR") != -1)
            {
              dspFormat = eFirmwareFormat.LDR;
            }
            else
            {
              Success(false);
              return false;
            }

            line = ReadLine(fs);
            pos = line.IndexOf("Flash Version : ");

            if (pos == -1)
            {
              Success(false);
              return false;
            }

            if (!CYMETRA.MibConvert.ConvertToDouble(line.Substring(16, line.Length - 16), out dFlashVersion))
            {
              Success(false);
              return false;
            }

            line = ReadLine(fs);
            pos = line.IndexOf("FPGA Firmware, format : ");
            int pos_size = line.IndexOf("Size : ");

            if (pos == -1 || pos_size == -1)
            {
              Success(false);
              return false;
            }

            // Splitting on both commas and colons puts the format in element 0 and the size in
            // element 2. For a remainder of "RBF, Size : 1024" the pieces are "RBF", " Size " and
            // " 1024"; Convert.ToInt64 accepts the surrounding spaces, but element 0 must equal
            // "RBF" exactly.
            values = line.Substring("FPGA Firmware, format : ".Length, line.Length - "FPGA Firmware, format : ".Length).Split(new char[] { ',', ':' });

            if (values[0] != "RBF")
            {
              Success(false);
              return false;
            }
            else
            {
              fpgaFormat = eFirmwareFormat.RBF;
              lFPGASize = System.Convert.ToInt64(values[2]);
            }

            line = ReadLine(fs);
            pos = line.IndexOf("Expansion FPGA Firmware, format : ");
            pos_size = line.IndexOf("Size : ");

            if (pos == -1 || pos_size == -1)
            {
              Success(false);
              return false;
            }
            values = line.Substring("Expansion FPGA Firmware, format : ".Length, line.Length - "Expansion FPGA Firmware, format : ".Length).Split(new char[] { ',', ':' });

            if (values[0] != "RBF")
            {
              Success(false);
              return false;
            }
            else
            {
              fpgaExpFormat = eFirmwareFormat.RBF;
              lFPGAExpSize = System.Convert.ToInt64(values[2]);
            }

            // Each section marker must match exactly once CR LF is removed, and ReadLine continues
            // from wherever the previous producer left the stream position.
            line = ReadLine(fs);
            if (line != "DSP Firmware Start")
            {
              Success(false);
              return false;
            }

            // Size 0 is passed here; the DSP size is read back from SizeOfFirmware once the
            // producer has loaded.
            producerDsp = new DownloadProducerDSP(fs, 0, debugLog);

            if (!producerDsp.CanLoadFile)
            {
              Success(false);
              return false;
            }

            lDSPSize = producerDsp.SizeOfFirmware;

            line = ReadLine(fs);
            if (line != "FPGA Firmware Start")
            {
              Success(false);
              return false;
            }

            // The FPGA producers receive the sizes parsed from their header lines.
            producerFpga = new DownloadProducerFPGA(fs, lFPGASize, debugLog);

            if (!producerFpga.CanLoadFile)
            {
              Success(false);
              return false;
            }

            line = ReadLine(fs);
            if (line != "Expansion FPGA Firmware Start")
            {
              Success(false);
              return false;
            }

            producerFpgaExp = new DownloadProducerFPGA(fs, lFPGAExpSize, debugLog);

            if (!producerFpgaExp.CanLoadFile)
            {
              Success(false);
              return false;
            }
          }

          // Built for both package types; for a settings upgrade it starts reading right after the
          // fourth header line.
          producerClock = new DownloadProducerClock(fs, debugLog);
          producerClock.NewFlashVersion = dFlashVersion;

          if (!producerClock.AnalyzePackage())
          {
            Success(false);
            return false;
          }

          Success(true);
          return true;
        }
      }
      catch (Exception e)
      {
        // The error text goes only to the console, not to debugLog.
        Console.WriteLine(e.Message);
        Success(false);
        return false;
      }
    }

    /// <summary>
    /// Collects bytes until CR LF or the end of the file. A lone LF does not end a line. The bytes
    /// are decoded as UTF-8 only once the whole line is collected, so a multi-byte character is
    /// never split. The last two characters removed are the CR LF, when the line has them.
    /// </summary>
    private string ReadLine(System.IO.FileStream fs)
    {
      List<byte> lb = new List<byte>();
      bool findEndLine = false;
      while (!findEndLine)
      {
        int r = fs.ReadByte();
        if (r == -1)
          break;
        byte b = (byte)r;

        lb.Add(b);

        if (lb.Count >= 2)
        {
          if (lb[lb.Count - 2] == 0x0D && lb[lb.Count - 1] == 0x0A)
          {
            findEndLine = true;
          }
        }
      }

      string s = System.Text.Encoding.UTF8.GetString(lb.ToArray());
      // At end of file without CR LF, the collected bytes are returned whole, which gives an empty
      // string if nothing was left.
      if (!findEndLine)
        return s;
      return (s.Substring(0, s.Length - 2));
    }

    /// <summary>
    /// Sole writer of canLoadFile.
    /// </summary>
    private void Success(Boolean success)
    {
      canLoadFile = success;
    }

    public Boolean CanLoadFile
    {
      get { return canLoadFile; }
    }
    public double FlashVersion
    {
      get { return dFlashVersion; }
    }

  }
}
