// Stand-in for the host program: it does the host's part of each job (creates the part's entry class,
// points its settings at a stand-in on 127.0.0.1, calls it with the command line's input) and prints
// what comes back. With no argument it lists the jobs. Each part's jobs are in a file of their own.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Host
{
    [AttributeUsage(AttributeTargets.Method)]
    internal class JobAttribute : Attribute
    {
        public JobAttribute(string name, string usage) { Name = name; Usage = usage; }
        public string Name { get; }
        public string Usage { get; }
    }

    internal static partial class Program
    {
        private static int Main(string[] args)
        {
            var jobs = typeof(Program).GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
                .Select(m => new { Method = m, Job = m.GetCustomAttribute<JobAttribute>() })
                .Where(j => j.Job != null).OrderBy(j => j.Job.Name).ToList();
            var job = args.Length == 0 ? null : jobs.FirstOrDefault(j => j.Job.Name == args[0]);
            if (job == null)
            {
                Console.WriteLine("usage: Host.exe JOB [ARGS]; the jobs:");
                foreach (var j in jobs)
                    Console.WriteLine("  {0} {1}", j.Job.Name, j.Job.Usage);
                return args.Length == 0 ? 0 : 2;
            }

            try
            {
                Console.WriteLine(job.Method.Invoke(null, new object[] { args.Skip(1).ToArray() }));
                return 0;
            }
            catch (TargetInvocationException ex)
            {
                Console.Error.WriteLine(ex.InnerException);
                return 1;
            }
        }

        /// <summary>
        /// The URL of a stand-in server: the one named by the environment variable when it is set (a server
        /// kept running by a "serve" job), else a new one started in this process.
        /// </summary>
        private static string ServerUrl<T>(string variable) where T : StandIns.StandInServer, new()
        {
            var url = Environment.GetEnvironmentVariable(variable);
            return string.IsNullOrEmpty(url) ? new T().Url : url;
        }

        /// <summary>Keeps a stand-in server running until the process is stopped.</summary>
        private static string Serve(StandIns.StandInServer server, string variable)
        {
            Console.WriteLine("{0}={1}", variable, server.Url);
            Thread.Sleep(Timeout.Infinite);
            return null;
        }
    }
}
