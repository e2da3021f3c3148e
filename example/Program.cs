using System;
using Example;

// Starts the game and reads one typed command a line until quit or the end of input.
Host.Start();
string line;
while ((line = Console.ReadLine()) != null && Host.Command(line))
{
}
