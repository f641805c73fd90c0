// Stand-in for Outlook as the add-in's host. It does Outlook's part and no more: builds a mail
// from a message file, loads the add-in (built beside it, with the add-in's config file as its
// configuration, as Office does), starts it, presses its ribbon button (the onAction
// that the ribbon XML names), shows the form and, when the form closes, prints the mail's
// attachments.
//
//   mono OutlookHost.exe MESSAGE-FILE [--addin PATH-TO-OutlookAddIn.dll]
//
// Message file: header lines, a blank line, then the body.
//   Mode: read | compose        (a received mail to file, or a mail being written)
//   From: Name <address>
//   To: Name <address>; Name <address>
//   Cc: Name <address>
//   Date: 2026-12-01 09:30
//   Subject: ...
//   Attachment: file            (relative to the message file; one line each)
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Outlook;
using Application = System.Windows.Forms.Application;
using Exception = System.Exception;

namespace OutlookHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: OutlookHost.exe MESSAGE-FILE [--addin PATH-TO-OutlookAddIn.dll]");
                return 2;
            }
            int a = Array.IndexOf(args, "--addin");
            string addin = Path.GetFullPath(a >= 0 ? args[a + 1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OutlookAddIn.dll"));
            // The add-in's config file is its configuration, as Office gives each add-in: it is
            // put in place as this program's config before anything reads configuration.
            File.Copy(addin + ".config", AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, true);
            return Run(Path.GetFullPath(args[0]), addin);
        }

        private static int Run(string messageFile, string addinPath)
        {
            bool compose;
            var mail = ReadMessage(messageFile, out compose);
            var app = new StandInApplication();
            mail.Application = app;
            object context;
            if (compose)
                context = app.Inspector = new StandInInspector(mail);
            else
            {
                var explorer = new StandInExplorer();
                explorer.SelectedItems.Items.Add(mail);
                context = app.Explorer = explorer;
            }

            var addIn = (OutlookAddInBase)Activator.CreateInstance(Assembly.LoadFrom(addinPath).GetType("OutlookAddIn.ThisAddIn", true));
            addIn.Application = app;
            addIn.OnStartup();

            var ribbon = (IRibbonExtensibility)addIn.RequestService(typeof(IRibbonExtensibility).GUID);
            var ui = XDocument.Parse(ribbon.GetCustomUI(compose ? "Microsoft.Outlook.Mail.Compose" : "Microsoft.Outlook.Explorer"));
            XNamespace ns = ui.Root.Name.Namespace;
            string onLoad = (string)ui.Root.Attribute("onLoad");
            if (onLoad != null)
                Call(ribbon, onLoad, new RibbonUI());
            var button = ui.Descendants(ns + "tab").First(t => (string)t.Attribute("idMso") == (compose ? "TabNewMailMessage" : "TabMail"))
                .Descendants(ns + "button").First(b => b.Attribute("onAction") != null);
            Console.WriteLine("pressing " + (string)button.Attribute("label"));
            Call(ribbon, (string)button.Attribute("onAction"), new RibbonControl((string)button.Attribute("id"), context));

            var form = Application.OpenForms.Cast<Form>().FirstOrDefault();
            if (form != null)
                Application.Run(form);
            addIn.OnShutdown();

            Console.WriteLine("attachments: " + mail.Attachments.Count);
            foreach (Attachment att in mail.Attachments)
            {
                byte[] data = ((StandInAttachment)att).Data;
                using (var sha = SHA256.Create())
                    Console.WriteLine("attachment: " + att.FileName + " " + data.Length + " bytes sha256 " +
                        BitConverter.ToString(sha.ComputeHash(data)).Replace("-", "").ToLowerInvariant());
            }
            return 0;
        }

        private static void Call(object target, string method, object arg)
        {
            target.GetType().GetMethod(method).Invoke(target, new[] { arg });
        }

        private static StandInMailItem ReadMessage(string path, out bool compose)
        {
            var mail = new StandInMailItem();
            var lines = File.ReadAllLines(path);
            int i = 0;
            compose = false;
            for (; i < lines.Length && lines[i].Trim() != ""; i++)
            {
                int colon = lines[i].IndexOf(':');
                string name = lines[i].Substring(0, colon).Trim().ToLowerInvariant(), value = lines[i].Substring(colon + 1).Trim();
                switch (name)
                {
                    case "mode": compose = value.ToLowerInvariant() == "compose"; break;
                    case "subject": mail.Subject = value; break;
                    case "date": mail.SentOn = DateTime.Parse(value); break;
                    case "cc": mail.CC = value; break;
                    case "from":
                        var from = Address(value);
                        mail.SenderName = from.Item1;
                        mail.SenderEmailAddress = from.Item2;
                        mail.SendUsingAccount = new StandInAccount(from.Item2);
                        break;
                    case "to":
                        foreach (string to in value.Split(';').Where(s => s.Trim() != ""))
                        {
                            var r = Address(to);
                            mail.RecipientList.Items.Add(new StandInRecipient(r.Item1, r.Item2));
                        }
                        break;
                    case "attachment":
                        string file = Path.Combine(Path.GetDirectoryName(path), value);
                        mail.AttachmentList.Items.Add(new StandInAttachment(Path.GetFileName(file), File.ReadAllBytes(file)));
                        break;
                }
            }
            mail.Body = string.Join("\r\n", lines.Skip(i + 1));
            mail.Sent = !compose;
            if (compose)
                mail.SentOn = new DateTime(4501, 1, 1);
            return mail;
        }

        /// <summary>"Name &lt;address&gt;" or a bare address.</summary>
        private static Tuple<string, string> Address(string text)
        {
            var m = Regex.Match(text, @"^\s*(.*?)\s*<([^>]+)>\s*$");
            return m.Success ? Tuple.Create(m.Groups[1].Value.Trim('"', ' '), m.Groups[2].Value.Trim()) : Tuple.Create(text.Trim(), text.Trim());
        }

        private class RibbonUI : IRibbonUI
        {
            public void Invalidate() { }
        }

        private class RibbonControl : IRibbonControl
        {
            public RibbonControl(string id, object context) { Id = id; Context = context; }
            public string Id { get; }
            public object Context { get; }
            public string Tag => "";
        }
    }
}
