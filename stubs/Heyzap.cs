// Stand-in for the Heyzap ads service: it shows no ads, and only remembers that it was started.
public static class Heyzap
{
	public static bool started;

	public static void start(int options)
	{
		started = true;
	}
}
