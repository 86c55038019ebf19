/*
 * Sets the resolver folder from the first argument, then prints where the named assembly loaded
 * from.
 */
using System;
using System.Reflection;
using c;

CInterfaceAssemblyResolver.Path = args[0];
Console.WriteLine(Assembly.Load("NationalInstruments.LabVIEW210").Location);
