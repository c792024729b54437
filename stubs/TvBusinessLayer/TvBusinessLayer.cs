// Stand-in for the TV server's business layer, which no registry serves. Its channel groups come
// from ChannelGroups.txt beside this dll, a group a line: id;name;channel,channel,...
// Without the file there are no groups.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

public class ChannelGroup
{
    public int IdGroup { get; set; }
    public string GroupName { get; set; }
    public List<string> Channels { get; set; }
}

public class Channel
{
    public string Name { get; set; }
    public IList<string> GroupNames { get; set; }
}

public class TvBusinessLayer
{
    private List<ChannelGroup> ReadGroups()
    {
        List<ChannelGroup> _groups = new List<ChannelGroup>();
        string _file = Path.Combine(Path.GetDirectoryName(typeof(TvBusinessLayer).Assembly.Location), "ChannelGroups.txt");
        if (!File.Exists(_file))
            return _groups;
        foreach (string _line in File.ReadAllLines(_file))
        {
            string[] _parts = _line.Split(';');
            if (_parts.Length < 3)
                continue;
            _groups.Add(new ChannelGroup { IdGroup = int.Parse(_parts[0]), GroupName = _parts[1], Channels = new List<string>(_parts[2].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) });
        }
        return _groups;
    }

    public IList GetTVGuideChannelsForGroup(int idGroup)
    {
        List<ChannelGroup> _groups = ReadGroups();
        ChannelGroup _group = _groups.Find(g => g.IdGroup == idGroup);
        List<Channel> _channels = new List<Channel>();
        if (_group == null)
            return _channels;
        foreach (string _name in _group.Channels)
            _channels.Add(new Channel { Name = _name, GroupNames = _groups.FindAll(g => g.Channels.Contains(_name)).ConvertAll(g => g.GroupName) });
        return _channels;
    }

    public ChannelGroup GetGroupByName(string name)
    {
        return ReadGroups().Find(g => g.GroupName == name);
    }
}
