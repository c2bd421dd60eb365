/*
 * Keeps a many-to-many relation between samples and labels in two dictionaries, one from sample id
 * to labels and one from label to samples. AddPair and Merge fill both maps, while Read fills only
 * the id map. Labels read from a file are therefore visible through GetCatogries and WriteToFile
 * but not through GetSamples or Merge. WriteToFile emits the same "label id" lines that Read
 * parses.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Research.Sigma
{
    //mapping between samples and labels
    //multiple labels may be associated with one sample
    //also, one sample may associate with multiple labels
    //we summarize all these relations in this Label class
    public class Label
    {
        //add a label for a sample
        public void AddPair(String label, Sample sample)
        {
            // Pairs are appended without checking for an existing one, so adding the same pair
            // twice stores it twice in both maps.
            if (false == idToLabel.ContainsKey(sample.Id))
            {
                idToLabel.Add(sample.Id, new List<String>());
            }
            idToLabel[sample.Id].Add(label);

            if (false == labelToSample.ContainsKey(label))
            {
                labelToSample.Add(label, new List<Sample>());
            }
            labelToSample[label].Add(sample);
        }

        //read labels from a file
        //the format of the file is: label id
        public bool Read(String filename)
        {
            try
            {
                using StreamReader reader = new StreamReader(filename);

                String line;
                while (null != (line = reader.ReadLine()))
                {
                    // Runs of spaces count as one separator; any fields after the second are
                    // ignored.
                    String[] parts = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    // A blank or one-field line throws IndexOutOfRangeException here or below, so
                    // Read returns false, but labels from earlier lines stay added.
                    String label = parts[0];
                    int id = int.Parse(parts[1]);
                    if (false == idToLabel.ContainsKey(id))
                    {
                        idToLabel.Add(id, new List<String>());
                    }
                    idToLabel[id].Add(label);
                }

                reader.Close();

                return true;
            }
            catch (IOException e)
            {
                Console.Error.WriteLine("IO Error while reading the input file...:");
                Console.Error.WriteLine(e.StackTrace);

                return false;
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                Console.Error.WriteLine("Error while parsing the input file...:");
                Console.Error.WriteLine(e.StackTrace);

                return false;
            }
        }

        public List<String> GetCatogries(int id)
        {
            if (idToLabel.ContainsKey(id))
            {
                // Returns the stored list itself, so a caller that changes it changes the mapping;
                // an unknown id gets a new empty list instead.
                return idToLabel[id];
            }
            else
            {
                return new List<String>(0);
            }
        }
        public List<Sample> GetSamples(String categoryId)
        {
            if (labelToSample.ContainsKey(categoryId))
            {
                return labelToSample[categoryId];
            }
            else
            {
                return new List<Sample>(0);
            }
        }

        public void Merge(Label label)
        {
            // Walks only the other object's label-to-sample map, so its file-read labels are not
            // copied.
            foreach (var keyvalue in label.labelToSample)
            {
                foreach (var sample in keyvalue.Value)
                {
                    AddPair(keyvalue.Key, sample);
                }
            }
        }

        //write labels.
        //format is the same as that in the reading operation
        public void WriteToFile(String filename)
        {
            StreamWriter writer = new StreamWriter(filename);

            var ids = new int[idToLabel.Count];
            idToLabel.Keys.CopyTo(ids, 0);
            // Ids are written in ascending order and each id's labels in insertion order, so id 7
            // with labels "a" then "b" writes "a 7" then "b 7".
            Array.Sort(ids);
            foreach (var id in ids)
            {
                foreach (var label in idToLabel[id])
                {
                    writer.WriteLine(label + " " + id);
                }
            }

            writer.Close();
        }

        Dictionary<int, List<String>> idToLabel = new Dictionary<int, List<String>>();
        Dictionary<String, List<Sample>> labelToSample = new Dictionary<String, List<Sample>>();
    }
}
