/*
 * Turns command-line names into people, orders them with Person's comparer and drops those its
 * equality comparer treats as the same, then prints the list and a message after each has been
 * written and read back with DataContractSerializer. Main does these steps in that order, and
 * RoundTrip supplies each copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using FluxJpeg.Core;
using SharedDataContract;

namespace Example
{
    /// <summary>
    /// Sorts the names given, drops repeats ignoring case, and sends the people and a message
    /// through DataContractSerializer, printing what is read back.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With no names there would be no first or last person for the message, so Main exits
            // with code 1 before any indexing.
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: Example NAME [NAME ...]");
                return 1;
            }
            var people = args.Select(name => new Person((string)null, name)).ToList();
            people.Sort(Person.GetComparer());
            people = RoundTrip(people.Distinct(Person.GetEqualityComparer()).ToList());
            foreach (var person in people)
            {
                Console.WriteLine(person.Name);
            }
            var message = RoundTrip(new UserMessage
            {
                FromName = people[0].Name,
                ToName = people[people.Count - 1].Name,
                Subject = "hello",
                Message = "Sent through DataContractSerializer.",
                CreatedDate = DateTime.Now
            });
            Console.WriteLine("{0} -> {1}: {2}", message.FromName, message.ToName, message.Subject);
            return 0;
        }

        private static T RoundTrip<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                // Rewinds after writing, because reading from the end of the stream would find no
                // XML to read.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
