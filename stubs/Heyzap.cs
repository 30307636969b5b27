// Stand-in for the Heyzap ads service: it shows no ads, and start only lets the call be made.
public static class Heyzap
{
	public static void start(int options)
	{
	}
}
