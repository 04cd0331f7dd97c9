// Does the processor program's part: starts and joins the five modules and the stand-in for the
// video processor, then drives them with the commands typed on standard input, one a line.
using System;
using Example;

MidraSystem system = new MidraSystem(Console.WriteLine);
string line;
while ((line = Console.ReadLine()) != null)
{
    if (!system.Run(line))
        Console.WriteLine(MidraSystem.Usage);
}
