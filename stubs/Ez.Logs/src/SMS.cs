// Stand-in for the Ez.Logs SMS gateway client (the gateway can't be reached here): only the members that
// 007's SMS_Helper calls. Send writes each message as a text file to an outbox folder, taken from the
// appSettings key "SmsOutbox" (default: "SmsOutbox" beside the program), and answers with a message id.
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Ez.Logs
{
    public class SMS
    {
        /// <summary>A message template: its text holds the placeholders {0}, {1}, ... that a message fills.</summary>
        public class Template
        {
            public Template(string code, string text)
            {
                Code = code;
                Text = text;
            }

            public string Code { get; private set; }

            public string Text { get; private set; }

            /// <summary>The number of values the text takes: its highest placeholder index + 1.</summary>
            internal int FieldCount
            {
                get { return Regex.Matches(Text, @"\{(\d+)\}").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value) + 1).DefaultIfEmpty(0).Max(); }
            }
        }

        public class Entity
        {
            private Template template;

            /// <summary>Setting the template sizes Message to the number of its placeholders.</summary>
            public Template Template
            {
                get { return template; }
                set
                {
                    template = value;
                    Message = new string[value.FieldCount];
                }
            }

            public string PhoneNum { get; set; }

            public string[] Message { get; set; }
        }

        /// <summary>Delivers the message to the outbox; returns the gateway's answer "OK:&lt;message id&gt;".</summary>
        public string Send(Entity entity)
        {
            string outbox = ConfigurationManager.AppSettings["SmsOutbox"]
                ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmsOutbox");
            Directory.CreateDirectory(outbox);
            string id = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string text = string.Format(entity.Template.Text, entity.Message);
            File.WriteAllText(Path.Combine(outbox, id + ".txt"),
                "To: " + entity.PhoneNum + "\r\nTemplate: " + entity.Template.Code + "\r\n\r\n" + text, Encoding.UTF8);
            return "OK:" + id;
        }
    }
}
