// Stand-in for the phone's gallery plug-in (EtceteraAndroid), which cannot run here: it prints the
// file and the title that it was handed.
public static class EtceteraAndroid
{
	public static void saveImageToGallery(string pathToPhoto, string title)
	{
		System.Console.WriteLine("gallery " + pathToPhoto + " \"" + title + "\"");
	}
}
