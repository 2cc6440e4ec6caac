using System;

// The game, started at the menu and driven by typed commands, one a line:
//   click NAME | click X Y | wait SECONDS
var anfitrion = new Anfitrion();
string orden;
while (!anfitrion.Terminado && (orden = Console.ReadLine()) != null)
	if (orden.Trim().Length > 0)
		Console.WriteLine(anfitrion.Ejecutar(orden));
