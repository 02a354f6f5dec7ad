using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static ZwInstallAction.CustomActions;

namespace ZwInstallAction
{
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);


            // Without arguments, only the dialog is shown; nothing is logged and no option is
            // parsed.
            if (args.Length == 0)
            {
                ZALDELIX fm = new ZALDELIX();
                fm.ShowDialog();
                return;
            }
            else
            {
                String s = "";
                for (int i = 0; i < args.Length; i++)
                {
                    // Each argument gets a trailing space, so the logged line ends with one; an
                    // argument that holds spaces is logged unquoted.
                    s += args[i] + " ";
                }
                s = "Custom Action Arguments: " + s;
                Actions.ZwWriteLog(s);


                CommandLineArgumentParser commands = CommandLineArgumentParser.Parse(args);

                if (commands.Has("/product") || commands.Has("/p"))
                {
                    // Next is null when the option is the last argument; the implicit string
                    // conversion then reads a field of a null argument and throws, so every option
                    // that reads a value needs one after it.
                    Actions.ProductString = (string)(commands.Has("/product") ? commands.Get("/product").Next : commands.Get("/p").Next);
                }
                if (commands.Has("/language") || commands.Has("/l"))
                {
                    Actions.ProductLanguage = (string)(commands.Has("/language") ? commands.Get("/language").Next : commands.Get("/l").Next);
                }
                if (commands.Has("/year") || commands.Has("/y"))
                {
                    Actions.ProductYearVersion = (string)(commands.Has("/year") ? commands.Get("/year").Next : commands.Get("/y").Next);
                }
                if (commands.Has("/k") || commands.Has("/keepuserdata"))
                {
                    // Here the short form /k wins over /keepuserdata, the reverse of the other
                    // options, where the long form is checked first.
                    Actions.KeepUserData = (string)(commands.Has("/k") ? commands.Get("/k").Next : commands.Get("/keepuserdata").Next);
                }
                // The action blocks are independent ifs, so several can run in one call, always in
                // this order: install, uninstall, user data, language pack, removal, all, clear
                // all.
                if (commands.Has("/install") || commands.Has("/i"))
                {
                    Actions.ZwInstall();
                }
                if (commands.Has("/uninstall") || commands.Has("/u"))
                {
                    Actions.ZwUninstall();
                }
                if (commands.Has("/inituserdata"))
                {
                    Actions.ZwInitUserData();
                }
                if (commands.Has("/installlp"))
                {
                    // The "" branch is never taken, because the enclosing if already proves
                    // /installlp is present.
                    Actions.ProductFullName = (string)(commands.Has("/installlp") ? commands.Get("/installlp").Next : "");
                    Actions.ZwInstallLP();
                }
                if (commands.Has("/uninstalllp"))
                {
                    Actions.ProductFullName = (string)(commands.Has("/uninstalllp") ? commands.Get("/uninstalllp").Next : "");
                    Actions.ZwUninstallLP();
                }
                if (commands.Has("/all") || commands.Has("/a"))
                {
                    Actions.ZwInstall();
                    Actions.ZwInitUserData();
                    // With /all, the product full name is set only after ZwInstall and
                    // ZwInitUserData have run, so only ZwInstallLP sees it; /all takes precedence
                    // over /a when both carry a non-empty value.
                    if (commands.Has("/all") && (object)commands.Get("/all").Next != null && (string)(commands.Has("/all") ? commands.Get("/all").Next : "") != "")
                    {
                        Actions.ProductFullName = (string)(commands.Has("/all") ? commands.Get("/all").Next : "");
                    }
                    else if (commands.Has("/a") && (object)commands.Get("/a").Next != null && (string)(commands.Has("/a") ? commands.Get("/a").Next : "") != "")
                    {
                        Actions.ProductFullName = (string)(commands.Has("/a") ? commands.Get("/a").Next : "");
                    }
                    Actions.ZwInstallLP();
                }
                if (commands.Has("/clearall") || commands.Has("/ca"))
                {
                    FormFix fm = new FormFix();
                    fm.ShowDialog();
                }

            }
        }
    }

    /// <summary>
    /// An argument given on the command line.
    /// An argument is read-only by virtue of not having a public setter.
    /// </summary>
    public class CommandLineArgument
    {
        /// <summary>
        /// List of all arguments passed on the command line.
        /// </summary>
        private List<CommandLineArgument> _arguments;

        /// <summary>
        /// Index number of this argument (count in args list).
        /// </summary>
        private int _index;

        /// <summary>
        /// Argument string.
        /// </summary>
        private string _argumentText;

        /// <summary>
        /// Retrieve the next argument after this one.
        /// </summary>
        public CommandLineArgument Next
        {
            // Every argument shares the one list, so Next and Previous step through the whole
            // command line, options and values alike.
            get
            {
                // Check to make sure we are not at the end of the list.
                return ((_index < _arguments.Count - 1)
                    ? _arguments[_index + 1]
                    : null);
            }
        }

        /// <summary>
        /// Retrieve the previous argument before this one.
        /// </summary>
        public CommandLineArgument Previous
        {
            get
            {
                // The first argument has no predecessor and yields null.
                return ((_index > 0)
                    ? _arguments[_index - 1]
                    : null);
            }
        }

        /// <summary>
        /// Create a new CommandLineArgument.
        /// </summary>
        internal CommandLineArgument(List<CommandLineArgument> args,
                                     int index,
                                     string argument)
        {
            _arguments = args;
            _index = index;
            _argumentText = argument;
        }

        /// <summary>
        /// Take the next argument in list.
        /// </summary>
        public CommandLineArgument Take()
        {
            return Next;
        }

        /// <summary>
        /// Take a certain amount of arguments from the
        /// current argument.
        /// </summary>
        /// <param name="count">Amount of arguments to take.</param>
        /// <returns>List of arguments.</returns>
        public IEnumerable<CommandLineArgument> Take(int count)
        {
            List<CommandLineArgument> arguments = new List<CommandLineArgument>();
            CommandLineArgument lister = this;
            // At most count arguments are collected; it stops early at the end of the list, so the
            // result may be shorter or empty when count is zero or negative.
            for (int x = 0; x < count; x++)
            {
                CommandLineArgument next = lister.Next;
                if (next == null)
                {
                    break;
                }
                arguments.Add(next);
                lister = next;
            }
            return arguments;
        }

        public static implicit operator string(CommandLineArgument argument)
        {
            return argument._argumentText;
        }

        public override string ToString()
        {
            return _argumentText;
        }
    }

    /// <summary>
    /// Command line argument parser.
    /// </summary>
    public class CommandLineArgumentParser
    {
        /// <summary>
        /// List of arguments.
        /// </summary>
        private List<CommandLineArgument> _arguments;

        /// <summary>
        /// Parse the arguments into an instance of
        /// CommandLineArgumentParser. This is also
        /// an example of a static method for returning
        /// an instance of an object.
        /// </summary>
        public static CommandLineArgumentParser Parse(string[] args)
        {
            return new CommandLineArgumentParser(args);
        }

        /// <summary>
        /// Create a new command line argument parser.
        /// </summary>
        public CommandLineArgumentParser(string[] args)
        {
            _arguments = new List<CommandLineArgument>();
            for (int i = 0; i < args.Length; i++)
            {
                // Each argument is given the list it is stored in, together with its own position,
                // which Next and Previous use to find their neighbours.
                _arguments.Add(new CommandLineArgument(_arguments, i, args[i]));
            }
        }

        /// <summary>
        /// Get a named option from the list of arguments.
        /// </summary>
        /// <param name="argumentName">Argument (case-insensitive).</param>
        /// <returns>Returns the argument if it exists or null if it doesn't.</returns>
        public CommandLineArgument Get(string argumentName)
        {
            // Find returns the first match, so if an option is repeated, only the value after its
            // first occurrence is used.
            return _arguments.Find(p => string.Compare(p, argumentName, true) == 0);
        }

        /// <summary>
        /// Determine if a string argument exists in the list of arguments.
        /// </summary>
        /// <param name="argumentName">Argument to look for (case-insensitive).</param>
        /// <returns>True if argument exists or false if it doesn't.</returns>
        public bool Has(string argumentName)
        {
            // The implicit conversion to string lets each argument be compared directly; a true
            // ignoreCase makes "/P" and "/p" match alike.
            return _arguments.Exists(p => string.Compare(p, argumentName, true) == 0);
        }
    }
}
