// Stand-in for the setup program (not part of this editor): on a real installation the
// installer writes the default entry values under
// HKLM\SOFTWARE\Selnevel Mj\LorvanexAbkEditor\2.0\Default, and the editor copies them to HKCU
// on its first start (SettingInfo.GetDefaultRegValue). This writes the same values on this
// machine, with ModelId naming the machine group of src/PelroZa.ini.
// Run: bash stubs/setup-defaults.sh   (needs root: Mono keeps HKLM under /etc/mono/registry)
using System;
using Microsoft.Win32;

class SetupDefaults
{
    const string KEY = @"SOFTWARE\Selnevel Mj\LorvanexAbkEditor\2.0\Default";

    static readonly string[] DWORDS =
    {
        "ModelId=1", "ifaxmode=0", "ifaxdirectmode=0", "commode=0", "faxprotocol=0", "lineselect=1",
        "comprotocol=0", "uriflag=0", "uricommode=0", "commode_ip=0", "faxprotocol_ip=0",
        "lineselect_ip=1", "comprotocol_ip=0", "uriflag_ip=0", "uricommode_ip=0", "fileprotocol=81",
        "pwdInputFlag=0", "emailpartial=0", "ifaxpartial=0", "ifaxclreception=0",
    };

    static readonly string[] STRINGS =
    {
        "ModelDefaultType=10,30,40,50,60,81,90", "mailaddress=", "ifaxaddress=", "transsvcstr1=",
        "transsvcstr2=", "bwpapersize=A4", "bwcompressiontype=MH", "bwresolution=21+22", "dialdata=",
        "faxsub=", "faxpwd=", "txstartspeed=33600", "uri=", "dialdata_ip=", "faxsub_ip=", "faxpwd_ip=",
        "txstartspeed_ip=33600", "uri_ip=", "filepath=", "filehost=", "fileuser=", "filepwd=",
        "clpapersize=A4", "clresolution=11", "accesscode=",
    };

    static int Main()
    {
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(KEY))
        {
            foreach (string entry in DWORDS)
            {
                string[] nv = entry.Split('=');
                key.SetValue(nv[0], int.Parse(nv[1]), RegistryValueKind.DWord);
            }
            foreach (string entry in STRINGS)
            {
                int eq = entry.IndexOf('=');
                key.SetValue(entry.Substring(0, eq), entry.Substring(eq + 1), RegistryValueKind.String);
            }
        }
        Console.WriteLine("defaults written to HKLM\\" + KEY);
        return 0;
    }
}
