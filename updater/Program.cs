namespace updater
{
  class Program
  {
    static void Main(string[] args)
    {
      System.Threading.Thread.Sleep(1000);
      System.IO.File.Copy(args[0], args[1], true);
      System.IO.File.Delete(args[0]);
    }
  }
}
