/*
 * Relays pen strokes between remoting clients. A caller passes a serializable Stroke to
 * Paper.DrawStroke, which forwards it to every NewStroke subscriber. Stroke keeps its points in
 * order and draws them as connected black lines, four pixels wide with round end caps.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Collections;

public delegate void StrokeHandler( Stroke stroke );

public class Paper: MarshalByRefObject
{ private StrokeHandler StrokeHandlers;
  public event StrokeHandler NewStroke
   { [MethodImpl(MethodImplOptions.Synchronized)] add { StrokeHandlers+=value; }
     [MethodImpl(MethodImplOptions.Synchronized)] remove { StrokeHandlers-=value; }
   }

  /// <summary>
  /// Returning null gives an unlimited lease, so the remoting lease never expires this object.
  /// </summary>
  public override object InitializeLifetimeService() { return null; }
  /// <summary>
  /// OneWay means the caller does not wait, and handler exceptions are not sent back to it.
  /// </summary>
  [OneWay] public void DrawStroke( Stroke stroke )
   { StrokeHandler Handler=StrokeHandlers; if(Handler!=null) Handler( stroke );
   }
}

[Serializable] public class Stroke
{ public int Count { get { return Points.Count; } }
  private ArrayList Points=new ArrayList();
  
  public Stroke( int x, int y )  { Points.Add(new Point(x, y)); }
  public void Add( int x, int y ) { Points.Add(new Point(x, y)); }

  public void Draw( Graphics g )
   { Pen Pen=new Pen(Color.Black, 4);
     Pen.EndCap=System.Drawing.Drawing2D.LineCap.Round;
     // Each point is joined to the next, so a single-point stroke draws nothing.
     for(int Index=0; Index<Points.Count-1; ++Index)
      g.DrawLine(Pen, (Point)Points[Index], (Point)Points[Index+1]);
     Pen.Dispose();
   }

  public void DrawLastSegment( Graphics g )
   { Point P1=(Point)Points[Points.Count-2];
     Point P2=(Point)Points[Points.Count-1];
     Pen Pen=new Pen(Color.Black, 4);
     Pen.EndCap=System.Drawing.Drawing2D.LineCap.Round;
     g.DrawLine(Pen, P1, P2);
     Pen.Dispose();
   }
}
