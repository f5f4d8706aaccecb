using System;
using System.Collections.Generic;
using System.Globalization;

namespace CS_Steel_Frame_Export_ZALSATRO
{
    /// <summary>
    /// The machine definitions of a machines workbook: one machine per sheet (in sheet order, as the machine combo
    /// lists them), one operation per row. A row's first cell is the operation's original name (an OperationType
    /// name), the second the customer's name written to the export file, the third the diameter that picks it among
    /// several operations of the same type (dimples by bolt size, service holes by hole width). Rows whose first cell
    /// names no OperationType (titles, headers) are skipped.
    /// </summary>
    public class MachinesData
    {
        /// <summary>
        /// The operation names the export knows. DIMPLE stands first: ProcessDimple names a bolt whose size matches no
        /// listed dimple after the first value.
        /// </summary>
        public enum OperationType
        {
            DIMPLE,
            LIP_CUT,
            NOTCH,
            SERVICE_HOLE,
            SWAGE,
            TRUSS
        }

        public class Operation
        {
            public string OriginalName { get; set; }
            public string CustomerOperationName { get; set; }
            public double DiameterValue { get; set; }
        }

        public class Machine
        {
            public List<Operation> MachineOperations { get; private set; }

            public Machine()
            {
                MachineOperations = new List<Operation>();
            }
        }

        public string MachinePath { get; private set; }
        public int SelectedMachine { get; set; }
        public List<Machine> Machines { get; private set; }

        public MachinesData(string path)
        {
            MachinePath = path ?? string.Empty;
            SelectedMachine = -1;
            Machines = new List<Machine>();
        }

        /// <summary>
        /// True when the selected index names a machine that has at least one operation.
        /// </summary>
        public bool IsSelectedMachineOk()
        {
            return SelectedMachine >= 0 && SelectedMachine < Machines.Count &&
                   Machines[SelectedMachine].MachineOperations.Count > 0;
        }

        /// <summary>
        /// Builds the machines from the sheets ReadFile.GetExcelWorkBooks read (per sheet its rows, per row its cell
        /// texts). Null (the file could not be read) leaves no machines.
        /// </summary>
        public void ProcessMachineData(List<List<List<string>>> sheets)
        {
            Machines.Clear();
            if (sheets == null) return;

            foreach (var rows in sheets)
            {
                var machine = new Machine();
                foreach (var row in rows)
                {
                    if (row.Count < 2) continue;

                    var originalName = row[0].Trim();
                    if (!Enum.IsDefined(typeof(OperationType), originalName.ToUpper())) continue;

                    double diameter;
                    if (row.Count < 3 || !double.TryParse(row[2], NumberStyles.Float, CultureInfo.InvariantCulture, out diameter))
                        diameter = 0.0;

                    machine.MachineOperations.Add(new Operation
                    {
                        OriginalName = originalName,
                        CustomerOperationName = row[1].Trim(),
                        DiameterValue = diameter
                    });
                }
                Machines.Add(machine);
            }
        }
    }
}
