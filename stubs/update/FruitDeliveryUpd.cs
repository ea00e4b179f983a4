// Stand-in for the updater program that autoupdate.cs starts (another program, not rebuilt here): it puts the files
// that autoupdate downloaded into update\ in their place in its working folder (the program's folder) and removes
// update\. Build: mcs -out:DIR/FruitDeliveryUpd.exe FruitDeliveryUpd.cs (Mono runs a started .exe that is a .NET one).
using System.IO;

class FruitDeliveryUpd
{
    static void Main()
    {
        foreach (string fajl in Directory.GetFiles("update", "*", SearchOption.AllDirectories))
        {
            string cel = fajl.Substring("update".Length + 1);
            if (Path.GetDirectoryName(cel) != "") Directory.CreateDirectory(Path.GetDirectoryName(cel));
            File.Copy(fajl, cel, true);
        }
        Directory.Delete("update", true);
    }
}
