/*
 * Holds the whole settings file in one XmlDocument. The constructor loads the file or starts an
 * empty profile root, and getters and setters find their element through GetEntry and GetSection.
 * Changes stay in memory until Dispose, so every set or removal must come before it.
 */
using System;
using System.IO;
using System.Xml;

namespace MPDisplay.Utils
{
    /// <summary>
    /// Reads and writes a settings file of the form
    /// &lt;profile&gt;&lt;section name="Plugin"&gt;&lt;entry name="Port"&gt;44444&lt;/entry&gt;&lt;/section&gt;&lt;/profile&gt;.
    /// A missing file or entry, or a value that does not parse, gives the default. Dispose writes
    /// the file back only when something was set or removed.
    /// </summary>
    public class MPD_Xml : IDisposable
    {
        private string _file;
        private XmlDocument _document = new XmlDocument();
        /// <summary>
        /// Set only by SetValue and by a RemoveSection that found its section, so opening a missing
        /// file just to read it never creates the file.
        /// </summary>
        private bool _changed;

        public MPD_Xml(string file)
        {
            _file = file;
            if (File.Exists(file))
                _document.Load(file);
            else
                _document.AppendChild(_document.CreateElement("profile"));
        }

        private XmlElement GetSection(string section, bool create)
        {
            // The name sits inside single quotes of an XPath expression, so it must not contain a
            // single quote; of two sections with the same name, the first is used.
            XmlElement _section = (XmlElement)_document.DocumentElement.SelectSingleNode("section[@name='" + section + "']");
            if (_section == null && create)
            {
                _section = _document.CreateElement("section");
                _section.SetAttribute("name", section);
                _document.DocumentElement.AppendChild(_section);
            }
            return _section;
        }

        private XmlElement GetEntry(string section, string entry, bool create)
        {
            XmlElement _section = GetSection(section, create);
            // With create true the section exists by now, so the append below always has a parent;
            // with create false a missing section gives a null entry.
            XmlElement _entry = _section == null ? null : (XmlElement)_section.SelectSingleNode("entry[@name='" + entry + "']");
            if (_entry == null && create)
            {
                _entry = _document.CreateElement("entry");
                _entry.SetAttribute("name", entry);
                _section.AppendChild(_entry);
            }
            return _entry;
        }

        public string GetValueAsString(string section, string entry, string defaultValue)
        {
            XmlElement _entry = GetEntry(section, entry, false);
            return _entry == null ? defaultValue : _entry.InnerText;
        }

        public int GetValueAsInt(string section, string entry, int defaultValue)
        {
            int _value;
            // A missing entry hands null to TryParse, which fails, so a missing entry and
            // unparsable text such as abc both give the default.
            return int.TryParse(GetValueAsString(section, entry, null), out _value) ? _value : defaultValue;
        }

        public bool GetValueAsBool(string section, string entry, bool defaultValue)
        {
            bool _value;
            return bool.TryParse(GetValueAsString(section, entry, null), out _value) ? _value : defaultValue;
        }

        public void SetValue(string section, string entry, object value)
        {
            // The invariant culture writes 1.5 as 1.5 in every locale and true as True, which
            // GetValueAsBool reads back.
            GetEntry(section, entry, true).InnerText = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            _changed = true;
        }

        public void RemoveSection(string section)
        {
            XmlElement _section = GetSection(section, false);
            if (_section != null)
            {
                _document.DocumentElement.RemoveChild(_section);
                _changed = true;
            }
        }

        public void Dispose()
        {
            if (_changed)
                _document.Save(_file);
            _changed = false;
        }
    }
}
