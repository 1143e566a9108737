/*
 * Checks with xUnit that Person and UserMessage survive a DataContractSerializer write and read,
 * and that Person sorts and compares by name without regard to case. Write and Read each build a
 * serializer for the given type, so a test can change the XML between the two calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using FluxJpeg.Core;
using SharedDataContract;
using Xunit;

namespace Tests
{
    public class ContractTests
    {
        /// <summary>
        /// Returns the stream rewound to the start and still open, ready for Read or
        /// XDocument.Load.
        /// </summary>
        private static MemoryStream Write<T>(T value)
        {
            var stream = new MemoryStream();
            new DataContractSerializer(typeof(T)).WriteObject(stream, value);
            stream.Position = 0;
            return stream;
        }

        private static T Read<T>(Stream stream)
        {
            return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
        }

        [Fact]
        public void PersonRoundTripsAllMembers()
        {
            var sent = new Person(new byte[] { 1, 2, 3 }, "Ann") { ImageURL = "a.png", IsActive = true, Person_Id = 7 };
            var read = Read<Person>(Write(sent));
            Assert.Equal(("Ann", "a.png", true, 7), (read.Name, read.ImageURL, read.IsActive, read.Person_Id));
            Assert.Equal(new byte[] { 1, 2, 3 }, read.ImageSource);
        }

        [Fact]
        public void PeopleSortByNameIgnoringCase()
        {
            // The cast picks the string constructor, since a bare null would match both it and the
            // byte[] one.
            var people = new[] { "carol", "Bob", "alice" }.Select(n => new Person((string)null, n)).ToList();
            var byComparer = people.ToList();
            // One list is sorted by the default comparison and a copy by GetComparer, and both are
            // expected to give alice, Bob, carol, ignoring case.
            people.Sort();
            byComparer.Sort(Person.GetComparer());
            Assert.Equal(new[] { "alice", "Bob", "carol" }, people.Select(p => p.Name));
            Assert.Equal(new[] { "alice", "Bob", "carol" }, byComparer.Select(p => p.Name));
        }

        [Fact]
        public void PeopleAreEqualByNameIgnoringCase()
        {
            // The two people have different Person_Id values, so the test expects equality to
            // ignore the id.
            var eve = new Person((string)null, "eve") { Person_Id = 1 };
            var loud = new Person((string)null, "EVE") { Person_Id = 2 };
            Assert.True(eve.Equals(loud));
            Assert.False(eve.Equals(new Person((string)null, "eva")));
            Assert.False(eve.Equals((Person)null));
            // Two names that differ only in case go in, and a single entry shows the comparer
            // treats them as one.
            var set = new HashSet<Person>(new[] { eve, loud }, Person.GetEqualityComparer());
            Assert.Single(set);
        }

        [Fact]
        public void UserMessageRoundTripsAndKeepsNulls()
        {
            var sent = new UserMessage { FromName = "Ann", ToName = "Bob", Subject = "hi", CreatedDate = new DateTime(2020, 5, 1) };
            var read = Read<UserMessage>(Write(sent));
            Assert.Equal(("Ann", "Bob", "hi", sent.CreatedDate), (read.FromName, read.ToName, read.Subject, read.CreatedDate));
            Assert.Null(read.Message);
        }

        [Fact]
        public void UserMessageWithoutCreatedDateReadsMinValue()
        {
            var xml = XDocument.Load(Write(new UserMessage { Subject = "hi", CreatedDate = DateTime.Now }));
            // Removing the CreatedDate element checks that reading tolerates its absence and
            // leaves DateTime.MinValue.
            xml.Root.Elements().Single(e => e.Name.LocalName == "CreatedDate").Remove();
            var read = Read<UserMessage>(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml.ToString())));
            Assert.Equal(("hi", DateTime.MinValue), (read.Subject, read.CreatedDate));
        }
    }
}
