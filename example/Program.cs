using System;

/// <summary>
/// Starts the game: dotnet run --project example [-- STATE] [--aspect W:H], then one command a line.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        string state = null;
        float aspect = 16f / 9f;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--aspect")
            {
                string[] sides = args[++i].Split(':');
                aspect = float.Parse(sides[0]) / float.Parse(sides[1]);
            }
            else
            {
                state = args[i];
            }
        }
        var host = new Host(state, aspect);
        string line;
        while ((line = Console.ReadLine()) != null && host.Do(line))
        {
        }
    }
}
