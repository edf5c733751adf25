/*
 * Builds a Stroke from command-line integer pairs and sends it to a remote Paper. The Paper's
 * NewStroke events are relayed through a local Paper to Show, which draws the stroke onto a shared
 * bitmap and saves it as stroke.png.
 */
using System;
using System.Drawing;
using System.Runtime.Remoting;

class Client
{ static Bitmap Bitmap=new Bitmap(200, 200);

  static void Show( Stroke stroke )
   { lock(Bitmap)
      { using(Graphics G=Graphics.FromImage(Bitmap)) stroke.Draw(G);
        Bitmap.Save("stroke.png");
      }
   }

  public static void Main( string[] args )
   { RemotingConfiguration.Configure("Client.config");
     Paper Shared=(Paper)Activator.GetObject(typeof(Paper), "tcp://localhost:8000/Paper");
     Paper Local=new Paper();
     Local.NewStroke+=Show;
     Shared.NewStroke+=Local.DrawStroke;
     Stroke Stroke=new Stroke(int.Parse(args[0]), int.Parse(args[1]));
     // Extra arguments are read as x,y pairs; an odd trailing argument is ignored, so "1 2 3 4 5"
     // yields (1,2),(3,4).
     for(int Index=2; Index<args.Length-1; Index+=2)
      Stroke.Add(int.Parse(args[Index]), int.Parse(args[Index+1]));
     Shared.DrawStroke(Stroke);
     Console.ReadLine();
     Shared.NewStroke-=Local.DrawStroke;
   }
}
