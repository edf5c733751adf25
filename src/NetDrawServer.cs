/*
 * Hosts the .NET Remoting setup read from a file until Enter is pressed.
 */
using System;
using System.Runtime.Remoting;

class NetDrawServer
{
    public static void Main(string[] args)
    {
        RemotingConfiguration.Configure("NetDrawServer.config");
        Console.WriteLine("Press Enter to terminate...");
        // Blocking here keeps the process and its remoting channels alive.
        Console.ReadLine();
    }
}
