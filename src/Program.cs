using System;

namespace GetExchangeServer
{
    class Program
    {
        static void Main(string[] args)
        {

            try
            {
                string scriptblock = @"param($Identity)
                add-pssnapin Microsoft.Exchange.Management.PowerShell.Admin 
                Get-ExchangeServer $Identity | export-csv exchange.csv
                $Error[0] | out-file ps-error.txt";

                System.Management.Automation.Runspaces.Runspace rs = System.Management.Automation.Runspaces.RunspaceFactory.CreateRunspace();
                rs.Open();

                System.Management.Automation.Runspaces.Pipeline sc = rs.CreatePipeline();
                System.Management.Automation.Runspaces.Command command = new System.Management.Automation.Runspaces.Command(scriptblock, true);
                command.Parameters.Add("Identity", args[0]);
                sc.Commands.Add(command);
                sc.Invoke();
            }
            catch (Exception e)
            {
                System.IO.TextWriter tw = new System.IO.StreamWriter("exe-error.txt");
                tw.WriteLine(e.Message);
                tw.Close();
            }
        }
    }
}
