using Sellaza.PandorasBox.Stubs;

namespace Sellaza.PandorasBox.Tests
{
    public class ErrorPathTests : StandInTest
    {
        private static void Failed(PbAutoResult result, int error)
        {
            Assert.Equal(-1, result.Code);
            Assert.Equal(error, result.Error);
        }

        [Fact]
        public async Task A_query_for_what_does_not_exist_gets_the_error_number_of_the_answer()
        {
            Failed(await Pb.GetPlaylistSizeByItemIdAsync(99), PandorasBoxStandIn.ErrorNotFound);
            Failed(await Pb.GetMediaHeightByPathAsync("Media/none.mov"), PandorasBoxStandIn.ErrorNotFound);
            Failed(await Pb.GetDeviceTypeAsync(9, 1), PandorasBoxStandIn.ErrorNotFound);
            Failed(await Pb.GetCueNameAsync(1, 99), PandorasBoxStandIn.ErrorNotFound);
            Failed(await Pb.GetContentIsConsistentByTreeItemAsync(99), PandorasBoxStandIn.ErrorNotFound);
            // Cloning a missing source also gets the not-found answer rather than no answer at
            // all.
            Failed(await Pb.CloneCMesh("Media/none.cmesh", "Media/copy.cmesh", false, 0, 0), PandorasBoxStandIn.ErrorNotFound);
        }

        [Fact]
        public async Task An_answer_with_another_commands_code_is_a_protocol_error()
        {
            // every answer carries code 1
            PbAuto pb = new PbAuto("127.0.0.1", new FixedHost("5042415501000000000002000000000003" + "0001").Port);
            // None of these calls sends code 1, so each one fails with error 7, the clone
            // included.
            Failed(await pb.GetPlaylistSizeByDmxIdAsync(5, 1), 7);
            Failed(await pb.GetMediaHeightByDmxIdAsync(1, 1), 7);
            Failed(await pb.GetHostRevisionNumberAsync(), 7);
            Failed(await pb.CloneCMesh("Media/stage.cmesh", "Media/copy.cmesh", false, 0, 0), 7);
        }

        [Fact]
        public async Task A_device_attribute_comes_as_the_variant_of_its_kind()
        {
            Assert.Equal(1, (await Pb.GetDeviceAttributeAsync(1, 1, "Layer")).Value);
            Assert.Equal(8589934593L, (await Pb.GetDeviceAttributeAsync(1, 1, "Serial")).Value);
            Assert.Equal(true, (await Pb.GetDeviceAttributeAsync(1, 1, "Visible")).Value);
            Assert.Equal(0.75, (await Pb.GetDeviceAttributeAsync(1, 1, "Opacity")).Value);
            Assert.Equal("Background", (await Pb.GetDeviceAttributeAsync(1, 1, "Name")).Value);
            // The device lacks this attribute, so the lookup gives null, and Query turns that into
            // NotFound.
            Failed(await Pb.GetDeviceAttributeAsync(1, 1, "Colour"), PandorasBoxStandIn.ErrorNotFound);

            // an answer of code 322 with variant type 5, which no case reads
            PbAuto pb = new PbAuto("127.0.0.1", new FixedHost("5042415501000000000003000000000004" + "0142" + "05").Port);
            GetDeviceAttributeResult unknown = await pb.GetDeviceAttributeAsync(1, 1, "Name");
            Failed(unknown, 7);
            Assert.Equal(0, unknown.Value);
        }

        [Fact]
        public async Task Yaw_pitch_and_roll_come_in_the_unit_asked_for()
        {
            await Pb.SetYawPitchRollAsync(1, 1, false, 90, 45, 180, false, false);
            GetYawPitchRollResult radians = await Pb.GetYawPitchRollAsync(1, 1, true);
            Assert.Equal(Math.PI / 2, radians.Yaw, 9);
            Assert.Equal(Math.PI / 4, radians.Pitch, 9);
            Assert.Equal(Math.PI, radians.Roll, 9);

            // The reverse case: stored in radians and read in degrees, so each value is multiplied
            // by 180/π, which turns -π/2 into -90.
            await Pb.SetYawPitchRollAsync(2, 1, true, Math.PI, -Math.PI / 2, 0, false, false);
            GetYawPitchRollResult degrees = await Pb.GetYawPitchRollAsync(2, 1, false);
            Assert.Equal(180, degrees.Yaw, 9);
            Assert.Equal(-90, degrees.Pitch, 9);
            Assert.Equal(0, degrees.Roll, 9);
        }
    }
}
