# make          builds the library's replacement, the camera stand-in, both programs and the tests
# make test     builds, then runs the tests on their own Xvfb, in a network namespace with only loopback
# make streaming / make trigger
#               starts the camera stand-in and StreamingCS / TestTriggerCS on $DISPLAY, in such a
#               namespace; CAMERA="key=value ..." changes the stand-in's settings
CONFIG = Debug
OUT = bin/$(CONFIG)/net48
LIB = stubs/SpiderCtrl/libSpiderCtrl.so
CAMERA_EXE = stubs/camera/$(OUT)/Camera.exe
XUNIT = $(shell dotnet nuget locals global-packages -l | sed 's/^[^:]*: *//')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
export MONO_IOMAP = all
NETNS = unshare -n sh -c

all: $(LIB)
	dotnet build -c $(CONFIG) stubs/camera/Camera.csproj
	dotnet build -c $(CONFIG) tests/Tests.csproj

$(LIB): stubs/SpiderCtrl/spiderctrl.c
	gcc -Wall -O2 -shared -fPIC -o $@ $< -lX11 -lpthread

test: all
	xvfb-run -a -s "-screen 0 1280x1024x24" $(NETNS) 'ip link set lo up && mono $(XUNIT) tests/$(OUT)/Tests.dll -parallel none -noshadow'

streaming: all
	$(NETNS) 'ip link set lo up; mono $(CAMERA_EXE) $(CAMERA) & cam=$$!; mono 001_SpiderInterface/src/StreamingCS/$(OUT)/StreamingCS.exe; kill $$cam'

trigger: all
	$(NETNS) 'ip link set lo up; mono $(CAMERA_EXE) $(CAMERA) & cam=$$!; cd 002_TestTriggerCS/src/$(OUT) && mono TestTriggerCS.exe; kill $$cam'

.PHONY: all test streaming trigger
