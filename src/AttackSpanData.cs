/// <summary>
/// Plain holder of three public integers, wait, span and interval, set by the constructor.
/// </summary>
internal class AttackSpanData
{
  public int wait;
  public int span;
  public int interval;

  public AttackSpanData (int w, int s, int i)
  {
    wait = w;
    span = s;
    interval = i;
  }
}
