// Stand-in for the billing plugin's AndroidMessage: the device's dialog, printed as one line.
public class AndroidMessage
{
	public static void Create(string title, string message)
	{
		System.Console.WriteLine(title + ": " + message);
	}
}
