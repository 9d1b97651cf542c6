// Part of the PATRIoT gateway stand-in (not the device; see Program.cs): the application polling
// interval and the AGA gas-flow application. It keeps the AGA settings of four flow sensors in
// memory, simulates what their transmitters read (differential pressure, static pressure and flowing
// temperature vary slowly with time) and computes the flow from them once a second: an AGA3 orifice
// flow with the compressibilities entered (AGA3 Manual) or estimated from the gas composition (the
// AGA8 types). The sensors answer while the application runs and a serial port runs the APPLICATION
// protocol (Ports.cs); flow totals grow with their flow, and the hour's and the day's totals are
// saved as history records when the hour or the day ends. With that port's Modbus debug on, each
// sensor poll is reported as debug lines. Commands: the aga and applicationpolling regions at the
// top of Program.cs.

using System;
using System.Collections.Generic;
using System.Globalization;

namespace PatriotGateway
{
    public partial class Gateway
    {
        #region Application polling
        private const uint FactoryApplicationPollingInterval = 1000;
        private uint applicationPollingInterval = FactoryApplicationPollingInterval;

        partial void RegisterApplicationPolling()
        {
            On("application polling get", (session, args, reply) =>
            {
                reply.Add("interval=" + applicationPollingInterval.ToString(CultureInfo.InvariantCulture));
            });
            On("application polling set interval", (session, args, reply) =>
            {
                if (args.Length != 1 || !uint.TryParse(args[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out uint interval) ||
                    interval < 500 || interval > 10000)
                {
                    throw new CommandError("interval must be 500 to 10000 ms");
                }
                applicationPollingInterval = interval;
            });
            FactoryDefaults += () => { applicationPollingInterval = FactoryApplicationPollingInterval; };
        }
        #endregion

        #region AGA
        private static readonly string[] AgaModels = { "Rosemount 3095FB", "Rosemount 4088" };
        // The first type takes the compressibilities entered; the AGA8 types take the gas composition.
        private static readonly string[] AgaTypes = { "AGA3 Manual", "AGA3 Fixed AGA8", "AGA3 Variable AGA8" };
        private static readonly string[] AgaMaterials = { "Stainless Steel", "Monel", "Carbon Steel", "Stainless Steel 304", "Stainless Steel 316" };
        // Linear thermal expansion per °F, in the order of AgaMaterials
        private static readonly double[] AgaExpansion = { 9.25e-6, 7.95e-6, 6.2e-6, 9.6e-6, 8.9e-6 };
        private static readonly string[] AgaTaps = { "upstream", "downstream" };

        private class AgaNumber
        {
            public string Key;
            public double Minimum;
            public double Maximum;
            public double Factory;
            // Molar mass (g/mol) of a gas component; 0 for the other settings
            public double MolarMass;
        }

        // Numeric sensor settings (imperial factory values: °F, psi, in), in the order "aga show" lists them
        private static readonly AgaNumber[] AgaNumbers =
        {
            new AgaNumber { Key = "pipe_temp", Minimum = -50, Maximum = 200, Factory = 68 },
            new AgaNumber { Key = "orifice_temp", Minimum = -50, Maximum = 200, Factory = 68 },
            new AgaNumber { Key = "base_temp", Minimum = -50, Maximum = 200, Factory = 60 },
            new AgaNumber { Key = "base_pressure", Minimum = 0, Maximum = 20000, Factory = 14.73 },
            new AgaNumber { Key = "orifice_size", Minimum = 0, Maximum = 1000, Factory = 1 },
            new AgaNumber { Key = "pipe_size", Minimum = 0, Maximum = 1000, Factory = 2.067 },
            new AgaNumber { Key = "flow_compressibility", Minimum = 0, Maximum = 2, Factory = 0.998 },
            new AgaNumber { Key = "base_compressibility", Minimum = 0, Maximum = 2, Factory = 0.9997 },
            new AgaNumber { Key = "specific_gravity", Minimum = 0, Maximum = 2, Factory = 0.6 },
            new AgaNumber { Key = "atmospheric_pressure", Minimum = 0, Maximum = 20000, Factory = 14.696 },
        };

        // Gas composition in mole percent (factory: a typical pipeline natural gas, 100 % in all)
        private static readonly AgaNumber[] AgaGases =
        {
            new AgaNumber { Key = "methane", Maximum = 100, Factory = 96.5, MolarMass = 16.043 },
            new AgaNumber { Key = "nitrogen", Maximum = 100, Factory = 0.3, MolarMass = 28.0135 },
            new AgaNumber { Key = "carbon_dioxide", Maximum = 100, Factory = 0.6, MolarMass = 44.01 },
            new AgaNumber { Key = "ethane", Maximum = 100, Factory = 1.8, MolarMass = 30.07 },
            new AgaNumber { Key = "propane", Maximum = 100, Factory = 0.45, MolarMass = 44.097 },
            new AgaNumber { Key = "water", Maximum = 100, MolarMass = 18.0153 },
            new AgaNumber { Key = "hydrogen_sulfide", Maximum = 100, MolarMass = 34.082 },
            new AgaNumber { Key = "hydrogen", Maximum = 100, MolarMass = 2.0159 },
            new AgaNumber { Key = "carbon_monoxide", Maximum = 100, MolarMass = 28.01 },
            new AgaNumber { Key = "oxygen", Maximum = 100, MolarMass = 31.9988 },
            new AgaNumber { Key = "i_butane", Maximum = 100, Factory = 0.1, MolarMass = 58.123 },
            new AgaNumber { Key = "n_butane", Maximum = 100, Factory = 0.1, MolarMass = 58.123 },
            new AgaNumber { Key = "i_pentane", Maximum = 100, Factory = 0.05, MolarMass = 72.15 },
            new AgaNumber { Key = "n_pentane", Maximum = 100, Factory = 0.03, MolarMass = 72.15 },
            new AgaNumber { Key = "n_hexane", Maximum = 100, Factory = 0.07, MolarMass = 86.177 },
            new AgaNumber { Key = "n_heptane", Maximum = 100, MolarMass = 100.204 },
            new AgaNumber { Key = "n_octane", Maximum = 100, MolarMass = 114.231 },
            new AgaNumber { Key = "n_nonane", Maximum = 100, MolarMass = 128.258 },
            new AgaNumber { Key = "n_decane", Maximum = 100, MolarMass = 142.285 },
            new AgaNumber { Key = "helium", Maximum = 100, MolarMass = 4.0026 },
            new AgaNumber { Key = "argon", Maximum = 100, MolarMass = 39.948 },
        };

        private const double AirMolarMass = 28.9625;
        private const int AgaHourlyRecords = 24;
        private const int AgaDailyRecords = 31;
        // First register of sensor 1's published values; each sensor has AgaRegistersPerSensor addresses
        private const int AgaFirstRegister = 7100;
        private const int AgaRegistersPerSensor = 20;

        private class AgaSensor
        {
            public int ModbusID;
            public string Model;
            public string Type;
            public string OrificeMaterial;
            public string PipeMaterial;
            public string Tap;
            public readonly Dictionary<string, double> Numbers = new Dictionary<string, double>();

            // Measured and computed
            public bool Connected;
            public double DifferentialPressure;
            public double StaticPressure;
            public double FlowingTemperature;
            public double Flow;
            public double SpecificGravity;
            public double FlowCompressibility;
            public double BaseCompressibility;
            public double Supercompressibility;
            public double Total;
            public double Today;
            public double ThisHour;
            // The most recent first
            public readonly List<double> Hourly = new List<double>();
            public readonly List<double> Daily = new List<double>();
        }

        private readonly AgaSensor[] agaSensors = { new AgaSensor(), new AgaSensor(), new AgaSensor(), new AgaSensor() };
        private uint agaSensorCount;
        private bool agaMetric;
        private bool agaRunning;
        private DateTime agaLastTick = DateTime.Now;
        private readonly DateTime agaStarted = DateTime.UtcNow;
        private int agaTicksSincePoll;

        partial void RegisterAga()
        {
            AgaFactoryDefaults();
            FactoryDefaults += AgaFactoryDefaults;
            Tick += AgaTick;

            On("aga count", (session, args, reply) =>
            {
                if (args.Length != 1 || !uint.TryParse(args[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out uint count) || count < 1 || count > 4)
                {
                    throw new CommandError("sensor count must be 1 to 4");
                }
                agaSensorCount = count;
            });
            On("aga units", (session, args, reply) =>
            {
                string units = Rest(args, 0).ToLowerInvariant();
                if (units != "metric" && units != "imperial") throw new CommandError("units must be metric or imperial");
                agaMetric = units == "metric";
            });
            On("aga run", (session, args, reply) => { agaRunning = true; });
            On("aga stop", (session, args, reply) => { agaRunning = false; });
            On("aga show", (session, args, reply) =>
            {
                AgaSensor sensor = AgaSensorOf(args);
                reply.Add("sensor_count=" + agaSensorCount.ToString(CultureInfo.InvariantCulture));
                reply.Add("metric_units=" + (agaMetric ? "1" : "0"));
                reply.Add("running=" + (agaRunning ? "1" : "0"));
                reply.Add("model=" + sensor.Model);
                reply.Add("type=" + sensor.Type);
                reply.Add("modbus_id=" + sensor.ModbusID.ToString(CultureInfo.InvariantCulture));
                foreach (AgaNumber number in AgaNumbers) reply.Add(number.Key + "=" + AgaText(sensor.Numbers[number.Key]));
                reply.Add("orifice_material=" + sensor.OrificeMaterial);
                reply.Add("pipe_material=" + sensor.PipeMaterial);
                reply.Add("tap=" + sensor.Tap);
                foreach (AgaNumber gas in AgaGases) reply.Add(gas.Key + "=" + AgaText(sensor.Numbers[gas.Key]));
            });
            On("aga sensor", (session, args, reply) =>
            {
                AgaSensor sensor = AgaSensorOf(args);
                if (args.Length < 3) throw new CommandError("usage: aga sensor <1-4> <setting> <value>");
                AgaSet(sensor, args[1].ToLowerInvariant(), Rest(args, 2));
            });
            On("aga status", (session, args, reply) =>
            {
                AgaSensor sensor = AgaSensorOf(args);
                AgaCompute(sensor, AgaSensorNumber(args) - 1);
                reply.Add("running=" + (agaRunning ? "1" : "0"));
                reply.Add("connected=" + (sensor.Connected ? "1" : "0"));
                reply.Add("flow=" + AgaText(Math.Round(sensor.Flow, 3)));
                reply.Add("specific_gravity=" + AgaText(Math.Round(sensor.SpecificGravity, 4)));
                reply.Add("flow_compressibility=" + AgaText(Math.Round(sensor.FlowCompressibility, 5)));
                reply.Add("base_compressibility=" + AgaText(Math.Round(sensor.BaseCompressibility, 5)));
                reply.Add("compressibility=" + AgaText(Math.Round(sensor.Supercompressibility, 5)));
                reply.Add("temp_unit=" + (agaMetric ? "degC" : "degF"));
                reply.Add("dp_unit=" + (agaMetric ? "kPa" : "inH2O"));
                reply.Add("sp_unit=" + (agaMetric ? "kPa" : "psi"));
                reply.Add("flow_total=" + AgaText(sensor.Total));
                reply.Add("flow_today=" + AgaText(sensor.Today));
                reply.Add("flow_this_hour=" + AgaText(sensor.ThisHour));
            });
            On("aga clear", (session, args, reply) =>
            {
                AgaSensor sensor = AgaSensorOf(args);
                sensor.Total = 0;
                sensor.Today = 0;
                sensor.ThisHour = 0;
            });
            On("aga defaults", (session, args, reply) =>
            {
                AgaSensorDefaults(AgaSensorOf(args), AgaSensorNumber(args));
            });
            On("aga history", (session, args, reply) =>
            {
                AgaSensor sensor = AgaSensorOf(args);
                foreach (double flow in sensor.Daily) reply.Add("daily=" + AgaText(flow));
                foreach (double flow in sensor.Hourly) reply.Add("hourly=" + AgaText(flow));
            });
            On("aga registers", (session, args, reply) =>
            {
                // Each sensor in use publishes its flow, totals, gravity and compressibility as floats
                for (int i = 0; i < agaSensorCount; i++)
                {
                    AgaSensor sensor = agaSensors[i];
                    double[] values = { sensor.Flow, sensor.Total, sensor.Today, sensor.ThisHour, sensor.SpecificGravity, sensor.Supercompressibility };
                    for (int v = 0; v < values.Length; v++)
                    {
                        int address = AgaFirstRegister + i * AgaRegistersPerSensor + 2 * v;
                        reply.Add(string.Format(CultureInfo.InvariantCulture, "register={0}.HOLDING.{1}.FLOAT,{2}",
                            ModbusGatewayID, address, AgaText(Math.Round(values[v], 4))));
                    }
                }
            });
        }

        private void AgaFactoryDefaults()
        {
            agaSensorCount = 1;
            agaMetric = false;
            agaRunning = false;
            for (int i = 0; i < agaSensors.Length; i++)
            {
                AgaSensor sensor = agaSensors[i];
                AgaSensorDefaults(sensor, i + 1);
                sensor.Total = 0;
                sensor.Today = 0;
                sensor.ThisHour = 0;
                sensor.Hourly.Clear();
                sensor.Daily.Clear();
                AgaCompute(sensor, i);
            }
        }

        // Settings only: the totals and their history stay
        private static void AgaSensorDefaults(AgaSensor sensor, int number)
        {
            sensor.ModbusID = number;
            sensor.Model = AgaModels[0];
            sensor.Type = AgaTypes[0];
            sensor.OrificeMaterial = AgaMaterials[0];
            sensor.PipeMaterial = AgaMaterials[2];
            sensor.Tap = AgaTaps[0];
            foreach (AgaNumber setting in AgaNumbers) sensor.Numbers[setting.Key] = setting.Factory;
            foreach (AgaNumber gas in AgaGases) sensor.Numbers[gas.Key] = gas.Factory;
        }

        // The sensor number (1 to 4) in args[0]
        private static int AgaSensorNumber(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out int number) || number < 1 || number > 4)
            {
                throw new CommandError("sensor must be 1 to 4");
            }
            return number;
        }

        private AgaSensor AgaSensorOf(string[] args)
        {
            return agaSensors[AgaSensorNumber(args) - 1];
        }

        private static void AgaSet(AgaSensor sensor, string key, string value)
        {
            switch (key)
            {
                case "model":
                    sensor.Model = AgaChoice(AgaModels, value, key);
                    return;
                case "type":
                    sensor.Type = AgaChoice(AgaTypes, value, key);
                    return;
                case "orifice_material":
                    sensor.OrificeMaterial = AgaChoice(AgaMaterials, value, key);
                    return;
                case "pipe_material":
                    sensor.PipeMaterial = AgaChoice(AgaMaterials, value, key);
                    return;
                case "tap":
                    sensor.Tap = AgaChoice(AgaTaps, value, key);
                    return;
                case "modbus_id":
                    if (!int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int id) || id < 1 || id > 255)
                    {
                        throw new CommandError("modbus_id must be 1 to 255");
                    }
                    sensor.ModbusID = id;
                    return;
            }
            AgaNumber setting = Array.Find(AgaNumbers, n => n.Key == key) ?? Array.Find(AgaGases, n => n.Key == key);
            if (setting == null) throw new CommandError("unknown setting: " + key);
            if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double number) ||
                number < setting.Minimum || number > setting.Maximum)
            {
                throw new CommandError(key + " must be " + AgaText(setting.Minimum) + " to " + AgaText(setting.Maximum));
            }
            sensor.Numbers[key] = number;
        }

        // One of the names, any case; the name as listed
        private static string AgaChoice(string[] names, string value, string key)
        {
            foreach (string name in names)
            {
                if (string.Equals(name, value.Trim(), StringComparison.OrdinalIgnoreCase)) return name;
            }
            throw new CommandError(key + " must be one of: " + string.Join(", ", names));
        }

        private static string AgaText(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private void AgaTick()
        {
            DateTime now = DateTime.Now;
            double days = Math.Max(0, (now - agaLastTick).TotalDays);
            bool newHour = now.Date != agaLastTick.Date || now.Hour != agaLastTick.Hour;
            bool newDay = now.Date != agaLastTick.Date;
            agaLastTick = now;

            for (int i = 0; i < agaSensors.Length; i++)
            {
                AgaSensor sensor = agaSensors[i];
                if (newHour) AgaRecord(sensor.Hourly, ref sensor.ThisHour, AgaHourlyRecords);
                if (newDay) AgaRecord(sensor.Daily, ref sensor.Today, AgaDailyRecords);

                AgaCompute(sensor, i);
                if (sensor.Connected && !double.IsNaN(sensor.Flow))
                {
                    // Flow is per day
                    double volume = sensor.Flow * days;
                    sensor.Total += volume;
                    sensor.Today += volume;
                    sensor.ThisHour += volume;
                }
            }

            // The sensors are polled once per application polling interval
            agaTicksSincePoll++;
            int port = AgaPort();
            if (agaRunning && port >= 0 && agaTicksSincePoll * 1000 >= applicationPollingInterval)
            {
                agaTicksSincePoll = 0;
                if (serialPorts[port].Debug)
                {
                    for (int i = 0; i < agaSensorCount; i++) AgaDebugPoll(agaSensors[i], "Port" + (port + 1));
                }
            }
        }

        /// <summary>The serial port the sensors are polled on (index), or -1 when no enabled port runs the APPLICATION protocol.</summary>
        private int AgaPort()
        {
            return Array.FindIndex(serialPorts, port => port.Enabled && port.Protocol == "APPLICATION");
        }

        private static void AgaRecord(List<double> records, ref double volume, int kept)
        {
            records.Insert(0, volume);
            if (records.Count > kept) records.RemoveRange(kept, records.Count - kept);
            volume = 0;
        }

        /// <summary>
        /// Simulates sensor index's transmitter readings and computes its flow (per day: MCF, or MCM
        /// in metric units). Flow is NaN when the configuration cannot give a flow.
        /// </summary>
        private void AgaCompute(AgaSensor sensor, int index)
        {
            double seconds = (DateTime.UtcNow - agaStarted).TotalSeconds;
            // Readings in imperial units: inH2O, psig, °F
            double dp = 40 + 15 * Math.Sin(2 * Math.PI * seconds / 600 + index);
            double sp = 250 + 20 * Math.Sin(2 * Math.PI * seconds / 900 + 2 * index);
            double tf = 60 + 10 * Math.Sin(2 * Math.PI * seconds / 3600 + 3 * index);
            sensor.Connected = agaRunning && index < agaSensorCount && AgaPort() >= 0;
            sensor.DifferentialPressure = agaMetric ? dp * 0.249089 : dp;
            sensor.StaticPressure = agaMetric ? sp * 6.894757 : sp;
            sensor.FlowingTemperature = agaMetric ? (tf - 32) / 1.8 : tf;

            Dictionary<string, double> n = sensor.Numbers;
            // Settings in imperial units
            Func<double, double> temperature = value => agaMetric ? value * 1.8 + 32 : value;
            Func<double, double> pressure = value => agaMetric ? value / 6.894757 : value;
            Func<double, double> length = value => agaMetric ? value / 25.4 : value;

            double d = length(n["orifice_size"]) * (1 + AgaExpansion[Array.IndexOf(AgaMaterials, sensor.OrificeMaterial)] * (tf - temperature(n["orifice_temp"])));
            double pipe = length(n["pipe_size"]) * (1 + AgaExpansion[Array.IndexOf(AgaMaterials, sensor.PipeMaterial)] * (tf - temperature(n["pipe_temp"])));
            double pb = pressure(n["base_pressure"]);
            double tb = temperature(n["base_temp"]) + 459.67;
            double tfR = tf + 459.67;
            // Static pressure at the upstream tap, absolute
            double pf = sp + pressure(n["atmospheric_pressure"]) + (sensor.Tap == "upstream" ? 0 : dp / 27.707);

            double gravity, zf, zb;
            if (sensor.Type == AgaTypes[0])
            {
                gravity = n["specific_gravity"];
                zf = n["flow_compressibility"];
                zb = n["base_compressibility"];
            }
            else
            {
                // AGA8 types: gravity from the composition, compressibility estimated from it
                double sum = 0, mass = 0;
                foreach (AgaNumber gas in AgaGases)
                {
                    sum += n[gas.Key];
                    mass += n[gas.Key] * gas.MolarMass;
                }
                gravity = sum >= 99 && sum <= 101 ? mass / sum / AirMolarMass : double.NaN;
                // For the AGA8 types this stub takes the compressibility from a short formula that
                // is linear in pressure and scaled by gravity and temperature, unlike AGA8 itself,
                // which solves an equation of state over the whole gas composition.
                zf = 1 - pf * 2.75e-5 * gravity / 0.6 * Math.Pow(519.67 / tfR, 3);
                zb = 1 - pb * 2.75e-5 * gravity / 0.6 * Math.Pow(519.67 / tb, 3);
            }
            sensor.SpecificGravity = gravity;
            sensor.FlowCompressibility = zf;
            sensor.BaseCompressibility = zb;
            sensor.Supercompressibility = Math.Sqrt(zb / zf);

            if (!(d > 0 && pipe > d && pb > 0 && tb > 0 && gravity > 0 && zf > 0 && zb > 0))
            {
                sensor.Flow = double.NaN;
                return;
            }
            double beta = d / pipe;
            double velocity = 1 / Math.Sqrt(1 - Math.Pow(beta, 4));
            double expansion = 1 - (0.41 + 0.35 * Math.Pow(beta, 4)) * dp / (27.707 * pf) / 1.3;
            // The discharge coefficient is fixed at 0.6 in this stub, unlike AGA3 itself, which
            // works the coefficient out from the beta ratio, the pipe Reynolds number and the tap
            // type, so the flows given here only approach an AGA3 result.
            const double discharge = 0.6;
            double scfh = 218.527 * discharge * velocity * expansion * d * d * Math.Sqrt(pf * dp / (gravity * tfR)) *
                          sensor.Supercompressibility * (tb / 519.67) * (14.73 / pb);
            double mcfPerDay = scfh * 24 / 1000;
            sensor.Flow = !sensor.Connected ? 0 : agaMetric ? mcfPerDay * 0.0283168 : mcfPerDay;
        }

        // One poll of a sensor's transmitter (Modbus RTU, read 6 holding registers: DP, SP, T as floats)
        private void AgaDebugPoll(AgaSensor sensor, string port)
        {
            var data = new List<byte>();
            foreach (double reading in new[] { sensor.DifferentialPressure, sensor.StaticPressure, sensor.FlowingTemperature })
            {
                byte[] bytes = BitConverter.GetBytes((float)reading);
                if (BitConverter.IsLittleEndian) Array.Reverse(bytes);
                data.AddRange(bytes);
            }
            Notify("aga", "debug " + port + " Reading Holding Registers (3), a=" + sensor.ModbusID + ", b=0, c=6");
            Notify("aga", "debug " + port + " Sent=" + ModbusSim.Hex(ModbusSim.WithCrc(ModbusSim.ReadRequest(sensor.ModbusID, 3, 0, 6))));
            Notify("aga", "debug " + port + " Rcvd=" + ModbusSim.Hex(ModbusSim.WithCrc(ModbusSim.ReadAnswer(sensor.ModbusID, 3, data.ToArray()))));
        }
        #endregion
    }
}
