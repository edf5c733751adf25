/*
 * Tests drawing a Stroke locally, then starts the server and checks that a stroke sent through the
 * remote Paper reaches a local subscriber and is drawn.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.Remoting;
using System.Threading;

class Tests
{ static int Passed, Failed;

  static void Check( bool ok ) { if(ok) ++Passed; else ++Failed; }
  /// <summary>
  /// Any pixel with nonzero alpha counts as drawn, because a new Bitmap starts fully transparent.
  /// </summary>
  static bool Black( Bitmap b, int x, int y ) { return b.GetPixel(x, y).A>0; }

  public static void Main()
   { Stroke Stroke=new Stroke(10, 10);
     Stroke.Add(90, 10);
     Stroke.Add(90, 90);
     Bitmap Bitmap=new Bitmap(100, 100);
     Stroke.DrawLastSegment(Graphics.FromImage(Bitmap));
     // Only the segment (90,10)-(90,90) is drawn, so (90,50) is set while (50,10) on the first
     // segment stays clear.
     Check(Black(Bitmap, 90, 50) && !Black(Bitmap, 50, 10));

     Process Server=Process.Start(new ProcessStartInfo("mono", "NetDrawServer.exe")
      { UseShellExecute=false, RedirectStandardInput=true, RedirectStandardOutput=true });
     // The server's first output line is the signal that it is ready to accept connections.
     Server.StandardOutput.ReadLine();
     RemotingConfiguration.Configure("Client.config");
     Paper Shared=(Paper)Activator.GetObject(typeof(Paper), "tcp://localhost:8000/Paper");
     Paper Local=new Paper();
     ManualResetEvent Done=new ManualResetEvent(false);
     Bitmap=new Bitmap(100, 100);
     Local.NewStroke+=delegate( Stroke s ) { s.Draw(Graphics.FromImage(Bitmap)); Done.Set(); };
     Shared.NewStroke+=Local.DrawStroke;
     Shared.DrawStroke(Stroke);
     // On timeout, control falls through and the next check fails.
     Done.WaitOne(5000);
     // A full Draw covers both segments, while (50,50) is off the path.
     Check(Black(Bitmap, 50, 10) && Black(Bitmap, 90, 50) && !Black(Bitmap, 50, 50));
     Server.StandardInput.WriteLine();
     Console.WriteLine("{0} passed, {1} failed", Passed, Failed);
     // The exit code is the failure count, so zero means every check passed.
     Environment.Exit(Failed);
   }
}
