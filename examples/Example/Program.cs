using System;
using CommonNet;
using MapiConstants;

namespace Example
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            Console.WriteLine(BrandConstants.PRODNAME + " " + BrandConstants.COPYRIGHT);

            foreach (string text in args)
            {
                // If the text after the arrow differs from the argument, the round trip failed for
                // that scope.
                string system = EncryptDecryptString.SystemEncryptStringToString(text);
                Console.WriteLine("system  " + system + " -> " + EncryptDecryptString.SystemDecryptStringToString(system));

                string machine = EncryptDecryptString.LocalMachineEncryptStringToString(text);
                Console.WriteLine("machine " + machine + " -> " + EncryptDecryptString.LocalMachineDecryptStringToString(machine));

                string user = EncryptDecryptString.CurrentUserEncryptStringToString(text);
                Console.WriteLine("user    " + user + " -> " + EncryptDecryptString.CurrentUserDecryptStringToString(user));
            }
        }
    }
}
