// Stand-in for the native simulation engine (mte_csharp.dll), which cannot be had here. It exports,
// under the names the binding's P/Invoke class declares, only the entry points on MteLib's paths:
// logging through the ILogAppender director, data and weather folders, the version, projects held
// in memory, the model builder, sim options, save_as to a .db file in its own plain text format and
// open_project reading it back, export_cdm to a plain text .cdm file, the read-back of models,
// buildings, spaces and surfaces, the per-space summary and facet areas computed from the polygons.
// Built by MSBuild (001_ixrarix/MteLib.csproj) with g++ into an ELF shared library named
// mte_csharp.dll, the file NativeBootstrapper looks for.
#include <cmath>
#include <cstdarg>
#include <cstdio>
#include <cstdlib>
#include <cstring>
#include <fstream>
#include <map>
#include <memory>
#include <mutex>
#include <stdexcept>
#include <string>
#include <sys/stat.h>
#include <vector>

#define API extern "C" __attribute__((visibility("default")))
typedef unsigned int BOOL32; // C# bool crosses as a 4-byte value

namespace {

// ---- values shared with the binding's enums ----
enum Severity { SEV_NONE = 0, SEV_FATAL, SEV_ERROR, SEV_WARNING, SEV_INFO, SEV_DEBUG, SEV_VERBOSE };
enum SpaceKind { SPACE_STANDARD = 0, SPACE_VOID = 1, SPACE_ADIABATIC = 2, SPACE_LOCAL_SHADE = 3, SPACE_TOPO_SHADE = 4 };
enum SurfaceKind { SURF_UNKNOWN = 0, SURF_WALL = 1, SURF_FLOOR = 2, SURF_CEILING = 3 };
enum OpeningKind { OPEN_UNKNOWN = 0, OPEN_WINDOW = 1, OPEN_DOOR = 2, OPEN_HOLE = 3 };
const int CREATION_PERMISSIVE = 1;
const unsigned FACET_AREA = 16;
const int VERSION_MAJOR = 0, VERSION_MINOR = 1, VERSION_PATCH = 0;

// ---- logging and errors ----
struct LogAppender { void (*write)(int, const char*) = nullptr; };
std::mutex log_mutex;
LogAppender* log_appender = nullptr;
int log_level = SEV_NONE, file_level = SEV_NONE;
std::string log_file;
void (*pending_exception)(const char*) = nullptr;

void log_line(int sev, const char* fmt, ...) {
  char buf[2048];
  va_list ap;
  va_start(ap, fmt);
  vsnprintf(buf, sizeof buf, fmt, ap);
  va_end(ap);
  std::lock_guard<std::mutex> lock(log_mutex);
  if (log_appender && log_appender->write && sev <= log_level) log_appender->write(sev, buf);
  if (!log_file.empty() && sev <= file_level) {
    if (FILE* f = fopen(log_file.c_str(), "a")) { fprintf(f, "%d %s\n", sev, buf); fclose(f); }
  }
}

// Runs an entry's body; an engine error becomes a logged error and a pending managed exception.
template <class F, class R>
R guarded(F body, R on_error) {
  try {
    return body();
  } catch (const std::exception& e) {
    log_line(SEV_ERROR, "%s", e.what());
    if (pending_exception) pending_exception(e.what());
    return on_error;
  }
}

char* dup(const std::string& s) { return strdup(s.c_str()); } // freed by the marshaller

bool is_dir(const char* path) {
  struct stat st;
  return path && stat(path, &st) == 0 && S_ISDIR(st.st_mode);
}

// ---- geometry ----
struct Vec3 { double x, y, z; };
typedef std::vector<Vec3> Points;
Vec3 sub(Vec3 a, Vec3 b) { return {a.x - b.x, a.y - b.y, a.z - b.z}; }
Vec3 cross(Vec3 a, Vec3 b) { return {a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x}; }
double dot(Vec3 a, Vec3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }

// Newell's normal: its length is twice the area of the planar loop.
Vec3 newell(const Points& p) {
  Vec3 n{0, 0, 0};
  for (size_t i = 0; i < p.size(); i++) {
    Vec3 c = cross(p[i], p[(i + 1) % p.size()]);
    n = {n.x + c.x, n.y + c.y, n.z + c.z};
  }
  return n;
}
double loop_area(const Points& p) { return std::sqrt(dot(newell(p), newell(p))) / 2; }
bool degenerate(const Points& p) { return p.size() < 3 || loop_area(p) < 1e-9; }

struct Poly {
  Points outline;
  std::vector<Points> holes;
  double area() const {
    double a = loop_area(outline);
    for (auto& h : holes) a -= loop_area(h);
    return a;
  }
};

// ---- the project model ----
struct Opening { int id = 0; std::string guid; int type = OPEN_UNKNOWN; Points pts; };
struct Surface { int id = 0; std::string guid; int type = SURF_UNKNOWN; Poly poly; std::vector<Opening> openings; };
struct Space { int id = 0; std::string name, guid; int type = SPACE_STANDARD; std::vector<int> surfaces; };
struct Building { int id = 0; std::string name, guid; std::map<int, Space> spaces; std::map<int, Surface> surfaces; };
struct Model {
  int id = 0;
  std::string name, guid, product_name, product_version;
  double site_rotation = 0;
  std::map<int, Building> buildings;
};
struct Settings { int creation = 0, glue_mode = 0; BOOL32 carbon_region = 0; double separation = 0.01, transition = 70; };
struct Location { double latitude = 0, longitude = 0, elevation = 0; };
struct SimOptions { std::string project_filename, output_folder_path; BOOL32 use_import_ids = 0; };
struct ShadeRecord { std::string name, guid; int type = 0; };

struct DataStore {
  bool open = true;
  int next_key = 1;
  Settings settings;
  Location location;
  SimOptions sim;
  std::vector<std::unique_ptr<Model>> models;
  Model* find(int id) {
    for (auto& m : models) if (m->id == id) return m.get();
    return nullptr;
  }
};

struct OpeningsSummary { double area_doors = 0, area_windows = 0, area_holes = 0; };
struct SpaceSummary {
  std::string name;
  double volume = 0, floor_area = 0, ext_wall_area = 0, ext_floor_area = 0, ext_roof_area = 0,
         int_wall_area = 0, int_floor_area = 0, int_ceiling_area = 0;
  OpeningsSummary ext_openings, int_openings;
};
struct FacetInfo { unsigned flags = 0; double area = 0; };

bool is_shade(const Space& s) { return s.type == SPACE_LOCAL_SHADE || s.type == SPACE_TOPO_SHADE; }

// Two surfaces of different spaces with the same corners (within the separation distance) are one
// shared boundary, so both are interior; any other surface is exterior.
bool same_corners(const Points& a, const Points& b, double tol) {
  if (a.size() != b.size()) return false;
  for (auto& p : a) {
    bool found = false;
    for (auto& q : b) found = found || std::sqrt(dot(sub(p, q), sub(p, q))) <= tol;
    if (!found) return false;
  }
  return true;
}
int adjacent_space(const Building& b, const Space& space, const Surface& surf, double tol) {
  for (auto& [key, other] : b.spaces) {
    if (key == space.id || is_shade(other)) continue;
    for (int sid : other.surfaces)
      if (same_corners(surf.poly.outline, b.surfaces.at(sid).poly.outline, tol)) return key;
  }
  return 0;
}

Vec3 centre(const Points& p) {
  Vec3 c{0, 0, 0};
  for (auto& q : p) c = {c.x + q.x / p.size(), c.y + q.y / p.size(), c.z + q.z / p.size()};
  return c;
}

// A surface of unknown type is a wall when its normal is further than the transition angle from
// vertical, else a floor below the middle of its space, or a ceiling above it.
int surface_kind(const Surface& s, const Building& b, const Space& space, double transition) {
  if (s.type != SURF_UNKNOWN) return s.type;
  Vec3 n = newell(s.poly.outline);
  double tilt = std::acos(std::fabs(n.z) / std::sqrt(dot(n, n))) * 180 / std::acos(-1.0);
  if (tilt > transition) return SURF_WALL;
  Points all;
  for (int sid : space.surfaces) for (auto& p : b.surfaces.at(sid).poly.outline) all.push_back(p);
  return centre(s.poly.outline).z < centre(all).z ? SURF_FLOOR : SURF_CEILING;
}

// Volume by the divergence theorem over the outlines; they must all face out (or all in).
double volume(const Building& b, const Space& space) {
  double v = 0;
  for (int sid : space.surfaces) {
    const Points& p = b.surfaces.at(sid).poly.outline;
    for (size_t i = 1; i + 1 < p.size(); i++) v += dot(p[0], cross(p[i], p[i + 1])) / 6;
  }
  return std::fabs(v);
}

SpaceSummary summarise(const DataStore& st, const Building& b, const Space& space) {
  SpaceSummary s;
  s.name = space.name;
  s.volume = volume(b, space);
  for (int sid : space.surfaces) {
    const Surface& surf = b.surfaces.at(sid);
    bool interior = adjacent_space(b, space, surf, st.settings.separation) != 0;
    double a = surf.poly.area();
    switch (surface_kind(surf, b, space, st.settings.transition)) {
      case SURF_WALL: (interior ? s.int_wall_area : s.ext_wall_area) += a; break;
      case SURF_FLOOR: s.floor_area += a; (interior ? s.int_floor_area : s.ext_floor_area) += a; break;
      case SURF_CEILING: (interior ? s.int_ceiling_area : s.ext_roof_area) += a; break;
    }
    for (auto& o : surf.openings) {
      OpeningsSummary& os = interior ? s.int_openings : s.ext_openings;
      double oa = loop_area(o.pts);
      (o.type == OPEN_WINDOW ? os.area_windows : o.type == OPEN_DOOR ? os.area_doors : os.area_holes) += oa;
    }
  }
  return s;
}

// ---- the model builder ----
struct ModelBuilder {
  DataStore* store;
  std::unique_ptr<Model> model;
  Building* building = nullptr;
  Space* element = nullptr;  // the open space or shade
  int element_kind = 0;      // 1 space, 2 planar shade, 3 3D shade
  Poly* last = nullptr;      // the polygon cut_hole and add_opening apply to
  Surface* last_surface = nullptr;
  int model_id = 0;
  bool failed = false;

  explicit ModelBuilder(DataStore* s) : store(s) {}

  void need(bool ok, const char* call, const char* what) {
    if (!ok) {
      failed = true;
      throw std::logic_error(std::string(call) + " called " + what);
    }
  }
  // Permissive creation skips unusable geometry with a warning; otherwise it makes the model invalid.
  bool usable(const Points& p, const char* what) {
    if (!degenerate(p)) return true;
    if (store->settings.creation == CREATION_PERMISSIVE) {
      log_line(SEV_WARNING, "Skipped %s: fewer than three corners or no area", what);
    } else {
      log_line(SEV_ERROR, "Invalid %s: fewer than three corners or no area", what);
      failed = true;
    }
    return false;
  }
  Surface& new_surface(const std::string& guid, int type, const Points& pts) {
    Surface s;
    s.id = store->next_key++;
    s.guid = guid;
    s.type = type;
    s.poly.outline = pts;
    Surface& added = building->surfaces[s.id] = s;
    element->surfaces.push_back(s.id);
    last = &added.poly;
    return added;
  }
  void open_element(Space s, int kind) {
    s.id = store->next_key++;
    element = &(building->spaces[s.id] = s);
    element_kind = kind;
    last = nullptr;
    last_surface = nullptr;
  }
  void close_element(int kind, const char* call) {
    need(element && element_kind == kind, call, "with no matching begin");
    log_line(SEV_DEBUG, "Built %s with %zu polygons", element->name.c_str(), element->surfaces.size());
    element = nullptr;
    element_kind = 0;
    last = nullptr;
    last_surface = nullptr;
  }
};

// ---- .db reading and writing (tab-separated lines; strings escaped) ----
std::string esc(const std::string& s) {
  std::string r;
  for (char c : s) {
    if (c == '\\') r += "\\\\";
    else if (c == '\t') r += "\\t";
    else if (c == '\n') r += "\\n";
    else r += c;
  }
  return r;
}
std::string unesc(const std::string& s) {
  std::string r;
  for (size_t i = 0; i < s.size(); i++) {
    if (s[i] == '\\' && i + 1 < s.size()) {
      char c = s[++i];
      r += c == 't' ? '\t' : c == 'n' ? '\n' : c;
    } else {
      r += s[i];
    }
  }
  return r;
}
std::string num(double d) {
  char b[32];
  snprintf(b, sizeof b, "%.17g", d);
  return b;
}
std::string pts(const Points& p) {
  std::string r = std::to_string(p.size());
  for (auto& q : p) r += "\t" + num(q.x) + "\t" + num(q.y) + "\t" + num(q.z);
  return r;
}

const char* DB_HEADER = "MTE-STANDIN-DB\t1";

void write_db(const DataStore& st, std::ostream& o) {
  const Settings& s = st.settings;
  o << DB_HEADER << "\n";
  o << "settings\t" << s.creation << "\t" << s.glue_mode << "\t" << s.carbon_region << "\t" << num(s.separation) << "\t" << num(s.transition) << "\n";
  o << "location\t" << num(st.location.latitude) << "\t" << num(st.location.longitude) << "\t" << num(st.location.elevation) << "\n";
  o << "simoptions\t" << esc(st.sim.project_filename) << "\t" << esc(st.sim.output_folder_path) << "\t" << st.sim.use_import_ids << "\n";
  for (auto& m : st.models) {
    o << "model\t" << m->id << "\t" << esc(m->name) << "\t" << esc(m->guid) << "\t" << num(m->site_rotation) << "\t" << esc(m->product_name) << "\t" << esc(m->product_version) << "\n";
    for (auto& [bk, b] : m->buildings) {
      o << "building\t" << bk << "\t" << esc(b.name) << "\t" << esc(b.guid) << "\n";
      for (auto& [sk, sp] : b.spaces) {
        o << "space\t" << sk << "\t" << esc(sp.name) << "\t" << esc(sp.guid) << "\t" << sp.type << "\n";
        for (int sid : sp.surfaces) {
          const Surface& su = b.surfaces.at(sid);
          o << "surface\t" << su.id << "\t" << esc(su.guid) << "\t" << su.type << "\t" << pts(su.poly.outline) << "\n";
          for (auto& h : su.poly.holes) o << "hole\t" << pts(h) << "\n";
          for (auto& op : su.openings) o << "opening\t" << op.id << "\t" << esc(op.guid) << "\t" << op.type << "\t" << pts(op.pts) << "\n";
        }
      }
    }
  }
}

Points read_pts(const std::vector<std::string>& f, size_t at) {
  size_t n = std::stoul(f.at(at));
  Points p;
  for (size_t i = 0; i < n; i++) p.push_back({std::stod(f.at(at + 1 + 3 * i)), std::stod(f.at(at + 2 + 3 * i)), std::stod(f.at(at + 3 + 3 * i))});
  return p;
}

// Reads a .db file into a new store; throws on a malformed line.
std::unique_ptr<DataStore> read_db(std::istream& in) {
  auto st = std::make_unique<DataStore>();
  Model* m = nullptr;
  Building* b = nullptr;
  Space* sp = nullptr;
  Surface* su = nullptr;
  std::string line;
  int no = 1;
  std::getline(in, line);
  while (std::getline(in, line)) {
    no++;
    if (line.empty()) continue;
    std::vector<std::string> f(1);
    for (char c : line) if (c == '\t') f.emplace_back(); else f.back().push_back(c);
    const std::string& k = f[0];
    auto fail = [&] { throw std::runtime_error("Malformed project database at line " + std::to_string(no)); };
    try {
      if (k == "settings") {
        st->settings = {std::stoi(f.at(1)), std::stoi(f.at(2)), (BOOL32)std::stoul(f.at(3)), std::stod(f.at(4)), std::stod(f.at(5))};
      } else if (k == "location") {
        st->location = {std::stod(f.at(1)), std::stod(f.at(2)), std::stod(f.at(3))};
      } else if (k == "simoptions") {
        st->sim = {unesc(f.at(1)), unesc(f.at(2)), (BOOL32)std::stoul(f.at(3))};
      } else if (k == "model") {
        st->models.push_back(std::make_unique<Model>());
        m = st->models.back().get();
        *m = {std::stoi(f.at(1)), unesc(f.at(2)), unesc(f.at(3)), unesc(f.at(5)), unesc(f.at(6)), std::stod(f.at(4)), {}};
      } else if (k == "building" && m) {
        b = &m->buildings[std::stoi(f.at(1))];
        *b = {std::stoi(f.at(1)), unesc(f.at(2)), unesc(f.at(3)), {}, {}};
      } else if (k == "space" && b) {
        sp = &b->spaces[std::stoi(f.at(1))];
        *sp = {std::stoi(f.at(1)), unesc(f.at(2)), unesc(f.at(3)), std::stoi(f.at(4)), {}};
      } else if (k == "surface" && sp) {
        su = &b->surfaces[std::stoi(f.at(1))];
        *su = {std::stoi(f.at(1)), unesc(f.at(2)), std::stoi(f.at(3)), {read_pts(f, 4), {}}, {}};
        sp->surfaces.push_back(su->id);
      } else if (k == "hole" && su) {
        su->poly.holes.push_back(read_pts(f, 1));
      } else if (k == "opening" && su) {
        su->openings.push_back({std::stoi(f.at(1)), unesc(f.at(2)), std::stoi(f.at(3)), read_pts(f, 4)});
      } else {
        fail();
      }
    } catch (const std::logic_error&) {
      fail();
    }
  }
  for (auto& mm : st->models)
    for (auto& [bk, bb] : mm->buildings) {
      for (auto& [sk, s] : bb.spaces) st->next_key = std::max(st->next_key, sk + 1);
      for (auto& [sk, s] : bb.surfaces) st->next_key = std::max(st->next_key, sk + 1);
    }
  return st;
}

// ---- geometry engine instances ----
std::mutex geo_mutex;
std::map<int, Model*> geo_engines;
int next_geo = 1;

const char* space_kind_name(int t) {
  static const char* names[] = {"standard", "void", "adiabatic", "local_shade", "topographical_shade"};
  return t >= 0 && t <= 4 ? names[t] : "unknown";
}
const char* surface_kind_name(int t) {
  static const char* names[] = {"unknown", "wall", "floor", "ceiling"};
  return t >= 0 && t <= 3 ? names[t] : "unknown";
}
const char* opening_kind_name(int t) {
  static const char* names[] = {"unknown", "window", "door", "hole"};
  return t >= 0 && t <= 3 ? names[t] : "unknown";
}

}  // namespace

// ================= exported entry points =================

API void SWIGRegisterExceptionCallbacks_mte_csharp(void (*application)(const char*)) { pending_exception = application; }

// ---- logging ----
API void* new_mte_logging_ILogAppender() { return new LogAppender(); }
API void delete_mte_logging_ILogAppender(void* a) {
  {
    std::lock_guard<std::mutex> lock(log_mutex);
    if (log_appender == a) log_appender = nullptr;
  }
  delete static_cast<LogAppender*>(a);
}
API void mte_logging_ILogAppender_director_connect(void* a, void (*write)(int, const char*)) { static_cast<LogAppender*>(a)->write = write; }
API void init_logging_ex(void* appender, int severity, int file_severity, const char* file) {
  {
    std::lock_guard<std::mutex> lock(log_mutex);
    log_appender = static_cast<LogAppender*>(appender);
    log_level = severity;
    file_level = file_severity;
    log_file = file ? file : "";
  }
  log_line(SEV_DEBUG, "Logging initialised");
}

// ---- folders and version ----
API BOOL32 set_datafolder(const char* path) {
  if (!is_dir(path)) { log_line(SEV_ERROR, "Data folder not found: %s", path ? path : ""); return 0; }
  log_line(SEV_INFO, "Data folder set to %s", path);
  return 1;
}
API BOOL32 set_weatherfile_folder(const char* path) {
  if (!is_dir(path)) { log_line(SEV_ERROR, "Weather folder not found: %s", path ? path : ""); return 0; }
  log_line(SEV_INFO, "Weather folder set to %s", path);
  return 1;
}
namespace { struct SemanticVersion { int major, minor, patch; } current_version{VERSION_MAJOR, VERSION_MINOR, VERSION_PATCH}; }
API void* current_mte_version_get() { return &current_version; }
API int mte_SemanticVersion_major_get(void* v) { return static_cast<SemanticVersion*>(v)->major; }
API int mte_SemanticVersion_minor_get(void* v) { return static_cast<SemanticVersion*>(v)->minor; }
API int mte_SemanticVersion_patch_get(void* v) { return static_cast<SemanticVersion*>(v)->patch; }
// The constants mte_csharp reads on its first static field access.
#define TEXT(name, value) API char* name##_get() { return dup(value); }
#define VERSION(name, a, b, c) \
  API int name##_MAJOR_get() { return a; } API int name##_MINOR_get() { return b; } API int name##_PATCH_get() { return c; } \
  TEXT(name##_TEXT, std::to_string(a) + "." + std::to_string(b) + "." + std::to_string(c))
TEXT(MTE_PROJECT_INFO, "Engine stand-in")
TEXT(MTE_PROJECT_LINK, "")
VERSION(MTE_VERSION, VERSION_MAJOR, VERSION_MINOR, VERSION_PATCH)
VERSION(MTE_APACHE_VERSION, 0, 0, 0)
VERSION(MTE_RADIANCE_VERSION, 0, 0, 0)
VERSION(MTE_SUNCAST_VERSION, 0, 0, 0)

// ---- projects ----
API void* create_project() {
  log_line(SEV_DEBUG, "Project created");
  return new DataStore();
}
API void* open_project(const char* path) {
  return guarded([&]() -> void* {
    std::ifstream in(path);
    std::string header;
    if (!in || !std::getline(in, header) || header != DB_HEADER) {
      log_line(SEV_ERROR, "Not a project database: %s", path);
      return nullptr;
    }
    in.seekg(0);
    void* st = read_db(in).release();
    log_line(SEV_INFO, "Project opened: %s", path);
    return st;
  }, (void*)nullptr);
}
// Closes the project only; the store itself is freed by delete_mte_project_DataStore.
API void close_project(void* store) {
  if (auto* st = static_cast<DataStore*>(store)) st->open = false;
  log_line(SEV_DEBUG, "Project closed");
}
API void delete_mte_project_DataStore(void* store) { delete static_cast<DataStore*>(store); }
API BOOL32 mte_project_DataStore_save_as(void* store, const char* file) {
  auto* st = static_cast<DataStore*>(store);
  if (!st->open) { log_line(SEV_ERROR, "Project is closed"); return 0; }
  std::ofstream out(file);
  write_db(*st, out);
  out.close();
  if (!out) { log_line(SEV_ERROR, "Could not write project database: %s", file); return 0; }
  log_line(SEV_INFO, "Project saved: %s", file);
  return 1;
}
API void* mte_project_DataStore_get_models(void* store) {
  auto* v = new std::vector<Model*>();
  for (auto& m : static_cast<DataStore*>(store)->models) v->push_back(m.get());
  return v;
}
API void* mte_project_DataStore_get_sim_options(void* store) { return new SimOptions(static_cast<DataStore*>(store)->sim); }
API BOOL32 mte_project_DataStore_set_sim_options(void* store, void* opts) {
  static_cast<DataStore*>(store)->sim = *static_cast<SimOptions*>(opts);
  return 1;
}
API void delete_mte_project_SimOptions(void* o) { delete static_cast<SimOptions*>(o); }
API void mte_project_SimOptions_project_filename_set(void* o, const char* v) { static_cast<SimOptions*>(o)->project_filename = v ? v : ""; }
API void mte_project_SimOptions_output_folder_path_set(void* o, const char* v) { static_cast<SimOptions*>(o)->output_folder_path = v ? v : ""; }
API void mte_project_SimOptions_use_import_ids_set(void* o, BOOL32 v) { static_cast<SimOptions*>(o)->use_import_ids = v; }

// ---- builder records ----
#define RECORD(ns, C) \
  API void* new_mte_spatial_proxies_##ns() { return new C(); } \
  API void delete_mte_spatial_proxies_##ns(void* p) { delete static_cast<C*>(p); }
#define FIELD(ns, C, name, T, member) \
  API void mte_spatial_proxies_##ns##_##name##_set(void* p, T v) { static_cast<C*>(p)->member = v; }
#define TEXT_FIELD(ns, C, name, member) \
  API void mte_spatial_proxies_##ns##_##name##_set(void* p, const char* v) { static_cast<C*>(p)->member = v ? v : ""; }
RECORD(Settings, Settings)
FIELD(Settings, Settings, creation, int, creation)
FIELD(Settings, Settings, glue_mode, int, glue_mode)
FIELD(Settings, Settings, set_carbon_emission_region, BOOL32, carbon_region)
FIELD(Settings, Settings, separation_distance, double, separation)
FIELD(Settings, Settings, transition_angle, double, transition)
RECORD(Location, Location)
FIELD(Location, Location, latitude, double, latitude)
FIELD(Location, Location, longitude, double, longitude)
FIELD(Location, Location, elevation, double, elevation)
RECORD(Model, Model)
TEXT_FIELD(Model, Model, name, name)
TEXT_FIELD(Model, Model, guid, guid)
FIELD(Model, Model, site_rotation, double, site_rotation)
TEXT_FIELD(Model, Model, product_name, product_name)
TEXT_FIELD(Model, Model, product_version, product_version)
RECORD(Building, Building)
TEXT_FIELD(Building, Building, name, name)
TEXT_FIELD(Building, Building, guid, guid)
RECORD(Space, Space)
TEXT_FIELD(Space, Space, name, name)
TEXT_FIELD(Space, Space, guid, guid)
FIELD(Space, Space, type, int, type)
RECORD(Surface, Surface)
TEXT_FIELD(Surface, Surface, guid, guid)
FIELD(Surface, Surface, type, int, type)
RECORD(Opening, Opening)
TEXT_FIELD(Opening, Opening, guid, guid)
FIELD(Opening, Opening, type, int, type)
RECORD(Shade, ShadeRecord)
TEXT_FIELD(Shade, ShadeRecord, name, name)
TEXT_FIELD(Shade, ShadeRecord, guid, guid)
FIELD(Shade, ShadeRecord, type, int, type)

API void* new_std_Points() { return new Points(); }
API void delete_std_Points(void* p) { delete static_cast<Points*>(p); }
API void std_Points_Add(void* p, void* v) { static_cast<Points*>(p)->push_back(*static_cast<Vec3*>(v)); }
API void* new_mte_math_Vec3(double x, double y, double z) { return new Vec3{x, y, z}; }
API void delete_mte_math_Vec3(void* v) { delete static_cast<Vec3*>(v); }

// ---- the model builder ----
#define BUILDER(name, params, ...) \
  API void mte_spatial_ModelBuilder_##name params { \
    auto* mb = static_cast<ModelBuilder*>(self); \
    guarded([&] { __VA_ARGS__; return 0; }, 0); \
  }
API void* new_mte_spatial_ModelBuilder(void* store) { return new ModelBuilder(static_cast<DataStore*>(store)); }
API void delete_mte_spatial_ModelBuilder(void* b) { delete static_cast<ModelBuilder*>(b); }
BUILDER(set_settings, (void* self, void* s), mb->store->settings = *static_cast<Settings*>(s))
BUILDER(set_location, (void* self, void* l), mb->store->location = *static_cast<Location*>(l))
BUILDER(begin_model, (void* self, void* m), {
  mb->need(!mb->model && !mb->model_id, "begin_model", "twice");
  mb->model = std::make_unique<Model>(*static_cast<Model*>(m));
  mb->model->id = mb->store->next_key++;
  mb->model->buildings.clear();
})
BUILDER(build_model, (void* self), {
  mb->need(mb->model && !mb->building, "build_model", "with no open model or an open building");
  mb->model_id = mb->model->id;
  log_line(SEV_INFO, "Model %s built with %zu buildings", mb->model->name.c_str(), mb->model->buildings.size());
  mb->store->models.push_back(std::move(mb->model));
})
BUILDER(begin_building, (void* self, void* b), {
  mb->need(mb->model && !mb->building, "begin_building", "outside a model or inside a building");
  Building nb = *static_cast<Building*>(b);
  nb.id = mb->store->next_key++;
  nb.spaces.clear();
  nb.surfaces.clear();
  mb->building = &(mb->model->buildings[nb.id] = nb);
})
BUILDER(build_building, (void* self), {
  mb->need(mb->building && !mb->element, "build_building", "with no open building or an open space or shade");
  mb->building = nullptr;
})
BUILDER(begin_space, (void* self, void* s), {
  mb->need(mb->building && !mb->element, "begin_space", "outside a building or inside a space or shade");
  Space ns = *static_cast<Space*>(s);
  ns.surfaces.clear();
  mb->open_element(ns, 1);
})
BUILDER(build_space, (void* self), mb->close_element(1, "build_space"))
BUILDER(add_surface, (void* self, void* s, void* p), {
  mb->need(mb->element && mb->element_kind == 1, "add_surface", "outside a space");
  auto* rec = static_cast<Surface*>(s);
  auto& pts = *static_cast<Points*>(p);
  mb->last = nullptr;
  mb->last_surface = nullptr;
  if (mb->usable(pts, "surface")) mb->last_surface = &mb->new_surface(rec->guid, rec->type, pts);
})
BUILDER(add_opening, (void* self, void* o, void* p), {
  mb->need(mb->element && mb->element_kind == 1, "add_opening", "outside a space");
  auto& pts = *static_cast<Points*>(p);
  if (!mb->last_surface) { log_line(SEV_WARNING, "Skipped opening: its surface was skipped"); return 0; }
  if (!mb->usable(pts, "opening")) return 0;
  Opening op = *static_cast<Opening*>(o);
  op.id = mb->store->next_key++;
  op.pts = pts;
  mb->last_surface->openings.push_back(op);
})
BUILDER(begin_shade, (void* self, void* s, void* p), {
  mb->need(mb->building && !mb->element, "begin_shade", "outside a building or inside a space or shade");
  auto* rec = static_cast<ShadeRecord*>(s);
  mb->open_element({0, rec->name, rec->guid, rec->type == 1 ? SPACE_TOPO_SHADE : SPACE_LOCAL_SHADE, {}}, 2);
  auto& pts = *static_cast<Points*>(p);
  if (mb->usable(pts, "shade")) mb->new_surface(rec->guid, SURF_UNKNOWN, pts);
})
BUILDER(build_shade, (void* self), mb->close_element(2, "build_shade"))
BUILDER(begin_shade3d, (void* self, void* s), {
  mb->need(mb->building && !mb->element, "begin_shade3d", "outside a building or inside a space or shade");
  auto* rec = static_cast<ShadeRecord*>(s);
  mb->open_element({0, rec->name, rec->guid, rec->type == 1 ? SPACE_TOPO_SHADE : SPACE_LOCAL_SHADE, {}}, 3);
})
BUILDER(add_polygon, (void* self, void* p), {
  mb->need(mb->element && mb->element_kind == 3, "add_polygon", "outside a 3D shade");
  auto& pts = *static_cast<Points*>(p);
  mb->last = nullptr;
  if (mb->usable(pts, "shade polygon")) mb->new_surface(mb->element->guid, SURF_UNKNOWN, pts);
})
BUILDER(build_shade3d, (void* self), mb->close_element(3, "build_shade3d"))
BUILDER(cut_hole, (void* self, void* p), {
  mb->need(mb->element != nullptr, "cut_hole", "outside a space or shade");
  auto& pts = *static_cast<Points*>(p);
  if (!mb->last) { log_line(SEV_WARNING, "Skipped hole: its polygon was skipped"); return 0; }
  if (mb->usable(pts, "hole")) mb->last->holes.push_back(pts);
})
API BOOL32 mte_spatial_ModelBuilder_is_valid(void* self) {
  auto* mb = static_cast<ModelBuilder*>(self);
  return mb->model_id != 0 && !mb->failed;
}
API long long mte_spatial_ModelBuilder_get_model_id(void* self) { return static_cast<ModelBuilder*>(self)->model_id; }

// ---- the common data model export ----
API BOOL32 export_cdm(void* store, int model_id, const char* options, BOOL32 include_shading) {
  auto* st = static_cast<DataStore*>(store);
  Model* m = st->find(model_id);
  if (!m) { log_line(SEV_ERROR, "No model %d to export", model_id); return 0; }
  if (options && *options) log_line(SEV_WARNING, "Export options are not supported and were ignored: %s", options);
  if (st->sim.project_filename.empty() || !is_dir(st->sim.output_folder_path.c_str())) {
    log_line(SEV_ERROR, "Export needs a project file name and an existing output folder");
    return 0;
  }
  std::string path = st->sim.output_folder_path + "/" + st->sim.project_filename + ".cdm";
  auto id = [&](int key, const std::string& guid) { return st->sim.use_import_ids ? esc(guid) : std::to_string(key); };
  std::ofstream o(path);
  o << "CDM\t1\nmodel\t" << id(m->id, m->guid) << "\t" << esc(m->name) << "\t" << num(m->site_rotation) << "\n";
  o << "location\t" << num(st->location.latitude) << "\t" << num(st->location.longitude) << "\t" << num(st->location.elevation) << "\n";
  for (auto& [bk, b] : m->buildings) {
    o << "building\t" << id(bk, b.guid) << "\t" << esc(b.name) << "\n";
    for (auto& [sk, sp] : b.spaces) {
      if (is_shade(sp) && !include_shading) continue;
      o << "space\t" << id(sk, sp.guid) << "\t" << esc(sp.name) << "\t" << space_kind_name(sp.type) << "\t" << num(is_shade(sp) ? 0 : volume(b, sp)) << "\n";
      for (int sid : sp.surfaces) {
        const Surface& su = b.surfaces.at(sid);
        int adj = is_shade(sp) ? 0 : adjacent_space(b, sp, su, st->settings.separation);
        o << "surface\t" << id(sid, su.guid) << "\t" << surface_kind_name(is_shade(sp) ? su.type : surface_kind(su, b, sp, st->settings.transition))
          << "\t" << (adj ? id(adj, b.spaces.at(adj).guid) : "exterior") << "\t" << num(su.poly.area()) << "\t" << pts(su.poly.outline) << "\n";
        for (auto& h : su.poly.holes) o << "hole\t" << pts(h) << "\n";
        for (auto& op : su.openings) o << "opening\t" << id(op.id, op.guid) << "\t" << opening_kind_name(op.type) << "\t" << num(loop_area(op.pts)) << "\t" << pts(op.pts) << "\n";
      }
    }
  }
  o.close();
  if (!o) { log_line(SEV_ERROR, "Could not write %s", path.c_str()); return 0; }
  log_line(SEV_INFO, "Common data model written: %s", path.c_str());
  return 1;
}

// ---- read-back of the stored model ----
API unsigned int std_ModelVector_size(void* v) { return static_cast<std::vector<Model*>*>(v)->size(); }
API void* std_ModelVector_getitem(void* v, int i) { return static_cast<std::vector<Model*>*>(v)->at(i); }
API void delete_std_ModelVector(void* v) { delete static_cast<std::vector<Model*>*>(v); }
API int mte_spatial_Model_id_get(void* m) { return static_cast<Model*>(m)->id; }
API void* mte_spatial_Model_buildings_get(void* m) { return &static_cast<Model*>(m)->buildings; }
API void* mte_spatial_Building_spaces_get(void* b) { return &static_cast<Building*>(b)->spaces; }
API void* mte_spatial_Building_surfaces_get(void* b) { return &static_cast<Building*>(b)->surfaces; }
API char* mte_spatial_Space_name_get(void* s) { return dup(static_cast<Space*>(s)->name); }
API int mte_spatial_Space_type_get(void* s) { return static_cast<Space*>(s)->type; }
API void* mte_spatial_Space_surfaces_get(void* s) { return &static_cast<Space*>(s)->surfaces; }
API int mte_spatial_Space_geom_tag_get(void* s) { return static_cast<Space*>(s)->id; }
API int mte_spatial_Surface_geom_tag_get(void* s) { return static_cast<Surface*>(s)->id; }
API unsigned int std_KeyVector_size(void* v) { return static_cast<std::vector<int>*>(v)->size(); }
API int std_KeyVector_getitem(void* v, int i) { return static_cast<std::vector<int>*>(v)->at(i); }

// Map wrappers: size, getitem by key, and a heap iterator walked by get_next_key.
#define KEY_MAP(name, T) \
  API unsigned int std_##name##_size(void* m) { return static_cast<std::map<int, T>*>(m)->size(); } \
  API void* std_##name##_getitem(void* m, int key) { \
    return guarded([&]() -> void* { return &static_cast<std::map<int, T>*>(m)->at(key); }, (void*)nullptr); \
  } \
  API void* std_##name##_create_iterator_begin(void* m) { return new std::map<int, T>::iterator(static_cast<std::map<int, T>*>(m)->begin()); } \
  API int std_##name##_get_next_key(void*, void* it) { return (*static_cast<std::map<int, T>::iterator*>(it))++->first; } \
  API void std_##name##_destroy_iterator(void*, void* it) { delete static_cast<std::map<int, T>::iterator*>(it); }
KEY_MAP(KeyBuildingMap, Building)
KEY_MAP(KeySpaceMap, Space)
API void* std_KeySurfaceMap_getitem(void* m, int key) {
  return guarded([&]() -> void* { return &static_cast<std::map<int, Surface>*>(m)->at(key); }, (void*)nullptr);
}

// ---- per-space summary ----
API void* get_model_summary(void* store, int model_id) {
  auto* st = static_cast<DataStore*>(store);
  auto* v = new std::vector<SpaceSummary>();
  if (Model* m = st->find(model_id))
    for (auto& [bk, b] : m->buildings)
      for (auto& [sk, sp] : b.spaces)
        if (!is_shade(sp)) v->push_back(summarise(*st, b, sp));
  return v;
}
API unsigned int std_SpaceSummaryVector_size(void* v) { return static_cast<std::vector<SpaceSummary>*>(v)->size(); }
API void* std_SpaceSummaryVector_getitem(void* v, int i) { return &static_cast<std::vector<SpaceSummary>*>(v)->at(i); }
API void delete_std_SpaceSummaryVector(void* v) { delete static_cast<std::vector<SpaceSummary>*>(v); }
API char* mte_SpaceSummary_name_get(void* s) { return dup(static_cast<SpaceSummary*>(s)->name); }
#define SUMMARY(T, field) API double mte_##T##_##field##_get(void* s) { return static_cast<T*>(s)->field; }
SUMMARY(SpaceSummary, volume)
SUMMARY(SpaceSummary, floor_area)
SUMMARY(SpaceSummary, ext_wall_area)
SUMMARY(SpaceSummary, ext_floor_area)
SUMMARY(SpaceSummary, ext_roof_area)
SUMMARY(SpaceSummary, int_wall_area)
SUMMARY(SpaceSummary, int_floor_area)
SUMMARY(SpaceSummary, int_ceiling_area)
SUMMARY(OpeningsSummary, area_doors)
SUMMARY(OpeningsSummary, area_windows)
SUMMARY(OpeningsSummary, area_holes)
API void* mte_SpaceSummary_ext_openings_get(void* s) { return &static_cast<SpaceSummary*>(s)->ext_openings; }
API void* mte_SpaceSummary_int_openings_get(void* s) { return &static_cast<SpaceSummary*>(s)->int_openings; }

// ---- geometry engine ----
API int initialise_geometry_engine(void* store, int model_id) {
  Model* m = static_cast<DataStore*>(store)->find(model_id);
  if (!m) { log_line(SEV_ERROR, "No model %d for the geometry engine", model_id); return 0; }
  std::lock_guard<std::mutex> lock(geo_mutex);
  geo_engines[next_geo] = m;
  return next_geo++;
}
API void finish_geometry_engine(int geo) {
  std::lock_guard<std::mutex> lock(geo_mutex);
  geo_engines.erase(geo);
}
API void* new_mte_FacetInfo() { return new FacetInfo(); }
API void delete_mte_FacetInfo(void* f) { delete static_cast<FacetInfo*>(f); }
API void mte_FacetInfo_flags_set(void* f, unsigned int flags) { static_cast<FacetInfo*>(f)->flags = flags; }
API double mte_FacetInfo_area_get(void* f) { return static_cast<FacetInfo*>(f)->area; }
// Fills info for the facet (a surface) of the body (a space) as its flags ask; false when the
// geometry engine or the facet is unknown.
API BOOL32 get_facet_info(int geo, int facet, int body, void* info) {
  Model* m;
  {
    std::lock_guard<std::mutex> lock(geo_mutex);
    auto it = geo_engines.find(geo);
    if (it == geo_engines.end()) return 0;
    m = it->second;
  }
  for (auto& [bk, b] : m->buildings) {
    auto sp = b.spaces.find(body);
    if (sp == b.spaces.end()) continue;
    for (int sid : sp->second.surfaces) {
      if (sid != facet) continue;
      auto* fi = static_cast<FacetInfo*>(info);
      if (fi->flags & FACET_AREA) fi->area = b.surfaces.at(sid).poly.area();
      return 1;
    }
  }
  return 0;
}
