// The start: reads the host's commands from standard input, one a line (see README.md).
using System;

var host = new Host(Console.Out);
for (string line; (line = Console.ReadLine()) != null;)
{
    if (!host.Run(line)) break;
}
