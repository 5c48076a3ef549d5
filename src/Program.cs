using System;

namespace ConsoleApp1
{
  class Program
  {
    static void Main(string[] args)
    {
      foreach (string arg in args)
        Console.WriteLine(arg);

      System.Net.WebClient _wClient = new System.Net.WebClient();

      System.Net.WebClient wc = new System.Net.WebClient();
      
      _wClient.Headers.Add("a", "a");
      wc.Headers.Add("a", "a");
      
      string updateUrl = Environment.GetEnvironmentVariable("UPDATE_URL") ?? "https://github.com/renmelix/1CtoVicon/raw/main";
      try{
        wc.DownloadFile(new Uri(updateUrl + "/version.txt"), "current.version.txt");
        if (!FileEquals("current.version.txt", "current.txt"))
        {
        
        _wClient.DownloadFile(new Uri(updateUrl + "/ConsoleApp1.exe"), "temp_ConsoleApp1");
        download_Completed();    
        }
        else
        {
        Console.WriteLine("\nNo update required!");
        }
      }
      catch (Exception e)
      {
        Console.WriteLine(e.ToString());
        Console.ReadLine();
      }
      Console.WriteLine("\nupdate! Press any key to quit");
      Console.ReadLine();
    }
    static bool FileEquals(string path1, string path2)
    {
      byte[] file1 = System.IO.File.ReadAllBytes(path1);
      byte[] file2 = System.IO.File.ReadAllBytes(path2);
      if (file1.Length == file2.Length)
      {
        for (int i = 0; i < file1.Length; i++) 
        {
            if (file1[i] != file2[i])
              return false;
        }
        return true;
      }
      return false;
    }
    static void download_Completed()
    {
      try
      {
        System.Diagnostics.Process defult = System.Diagnostics.Process.Start("updater.exe","temp_ConsoleApp1 ConsoleApp1.exe");
        System.Diagnostics.Process.GetCurrentProcess().Kill();
      }
      catch (Exception)
      { }
    }
  }
}
